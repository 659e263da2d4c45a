/*
 * Looks up MVTipoPago entries through IBatisNet, either one by id or all for a culture string,
 * binding the inherited mapper on first use. The GenericDAL statement names are left as the base
 * sets them.
 */
namespace SupplyTrack.DAL
{           
    using System.Collections.Generic;
    using SupplyTrack.Objects;
    public class MVTipoPagoDAL : GenericDAL<MVTipoPago, int, MVTipoPago>
    {
        public MVTipoPagoDAL()
        {

        }

        public MVTipoPago SelectMVTipoPagoById(int IdTipoPago)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MVTipoPago>("SelectMVTipoPagoById", IdTipoPago);
        }

        public IList<MVTipoPago> SelectMVTipoPagoByCulture(string param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<MVTipoPago>("SelectAllMVTipoPagoByCulture", param);
        }
    }
}
