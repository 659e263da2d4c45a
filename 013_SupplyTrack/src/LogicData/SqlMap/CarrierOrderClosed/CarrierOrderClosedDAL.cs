/*
 * Data access for closed carrier orders, built on GenericDAL. The constructor names the default
 * select statement, and each extra method runs one named iBATIS.NET statement with the caller's
 * CarrierOrderClosed as parameter. Every method first sets mapper from Mapper.Instance() if it is
 * still null, so no setup call is needed before use.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for CarrierOrderClosedDAL.
    /// </summary>
    public class CarrierOrderClosedDAL : GenericDAL<CarrierOrderClosed, int, CarrierOrderClosed>
    {
        /// <summary>
        /// Constructor del objeto de CarrierOrderClosedDAL
        /// </summary>
        public CarrierOrderClosedDAL()
        {
            selectString = "SelectCarrierOrderClosed";
        }

        /// <summary>
        /// Select the carrier invoice details.
        /// </summary>
        public IList<CarrierOrderClosed> SelectCarrierInvoiceDetails(CarrierOrderClosed param)
        {
            // Returns every row the statement yields as a list; the same type serves as both
            // filter and result.
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<CarrierOrderClosed>("SelectCarrierInvoiceDetails", param);
        }

        public CarrierOrderClosed SelectOrderClosedRelatedBL(CarrierOrderClosed param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<CarrierOrderClosed>("SelectOrderClosedRelatedBL", param);
        }
        public CarrierOrderClosed SelectDefaultCarrierOrderClosed(CarrierOrderClosed param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<CarrierOrderClosed>("SelectDefaultCarrierOrderClosed", param);
        }
        public void UpdateCarrierOrderClosed(CarrierOrderClosed param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateCarrierOrderClosed", param);
        }
    }
}
