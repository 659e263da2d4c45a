/*
 * Contract data access that names the generic statements and adds direct iBATIS.NET calls. These
 * cover validation of a contract against an invoice, lookups by order detail or by id, and reads
 * and inserts of contract-entity relations typed as ContratoXEntidad.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ContratoDAL : GenericDAL<Objects.Contrato, int, SupplyTrack.Objects.ContratoFinder>
    {
        public ContratoDAL()
        {
            selectString = "SelectContrato";
            selectObjectString = "SelectObjectContrato";
            insertString = "InsertObjectContrato";
            updateString = "UpdateObjectContrato";
            logicalDeleteString = "LogicalDeleteObjectContrato";
            // Both a logical-delete name and a physical-delete name are set for contracts.
            physicalDeleteObjectString = "PhysicalDeleteObjectContrato";
        }

        public bool IsValidContractXInvoice(ContratoFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            int result = mapper.QueryForObject<int>("IsValidContractXInvoice", finder);
            // The scalar maps to true only when it is exactly 1; a result of 0, 2 or any other
            // value gives false.
            if (result == 1) return true;
            return false;
        }

        public IList<Objects.Contrato> SelectContractByIdOrderDetail(ContratoFinder finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Objects.Contrato>("SelectContractByIdOrderDetail", finder);
        }

        /// <summary>
        /// The relation object itself is the parameter, and rows come back as ContratoXEntidad, not
        /// Contrato.
        /// </summary>
        public IList<Objects.ContratoXEntidad> SelectContratoXEntidad(Objects.ContratoXEntidad obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Objects.ContratoXEntidad>("SelectContractbyId", obj);
        }

        public void InsertContratoXEntidad(Objects.ContratoXEntidad obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertRelContract", obj);
        }

        public Objects.Contrato SelectObjectContratoById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The bare int id is the whole parameter object of this statement.
            return mapper.QueryForObject<Objects.Contrato>("SelectObjectContratoById", param);
        }
    }
}
