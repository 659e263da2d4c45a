/*
 * Reads procurement type data through three IBatisNet statements. Two return lists using a
 * ProcurementType object as the filter, and one returns a single ProcurementType for a part id.
 * None of them writes data, and each takes the shared mapper from Mapper.Instance() on its first
 * call.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
namespace SupplyTrack.DAL
{
    public class ProcurementTypeDAL : GenericDAL<ProcurementType, int, ProcurementType>
    {
        /// <summary>
        /// Sets no statement names for the generic base.
        /// </summary>
        public ProcurementTypeDAL()
        {
        }
        public IList<ProcurementType> SelectProcurementType(ProcurementType objProcurementType)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ProcurementType>("SelectProcurementType", objProcurementType);
        }

        public IList<ProcurementType> SelectItemCategoryByProcurementType(ProcurementType objProcurementType)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ProcurementType>("SelectItemCategoryByProcurementType", objProcurementType);
        }

        public ProcurementType SelectProcurementTypeByIdParte(int IdParte)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ProcurementType>("SelectProcurementTypeByIdParte", IdParte);
        }
    }
}
