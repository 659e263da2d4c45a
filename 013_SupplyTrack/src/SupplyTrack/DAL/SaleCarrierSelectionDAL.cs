using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Class SaleCarrierSelectionDAL -- archivo   SaleCarrierSelectionDAL.cs
    /// </summary>
    public class SaleCarrierSelectionDAL : GenericDAL<SaleCarrierSelection, int, SaleCarrierSelection>
    {
        public SaleCarrierSelectionDAL()
        {
        }

        /// <summary>
        /// SELECCIONA VALORES REALEACIONADOS A UN RELEASE
        /// </summary>
        /// <param name="param">SaleCarrierSelection</param>
        /// <returns>IList<SaleCarrierSelection></returns>
        public IList<SaleCarrierSelection> SelectSaleCarrierRelease(SaleCarrierSelection param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SaleCarrierSelection>("SelectSaleCarrierRelease", param);
        }

        /// <summary>
        /// SELECCIONA VALORES REALEACIONADOS A UN ORDEN CLOSED
        /// </summary>
        /// <param name="param">SaleCarrierSelection</param>
        /// <returns>IList<SaleCarrierSelection></returns>
        public IList<SaleCarrierSelection> SelectSaleCarrierOrderClosed(SaleCarrierSelection param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SaleCarrierSelection>("SelectSaleCarrierOrderClosed", param);
        }

        /// <summary>
        /// SELECCIONA VALORES REALEACIONADOS A UN CARGA RELEASE
        /// </summary>
        /// <param name="param">SaleCarrierSelection</param>
        /// <returns>IList<SaleCarrierSelection></returns>
        public IList<SaleCarrierSelection> SelectSaleCarrierCargoRelease(SaleCarrierSelection param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SaleCarrierSelection>("SelectSaleCarrierCargoRelease", param);
        }

    }
}
