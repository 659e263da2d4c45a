/*
 * Reads invoice types through IBatisNet mapped statements and gets the mapper instance on first
 * use.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.Objects.Utils;

namespace SupplyTrack.DAL
{
    public class InvoiceTypeDAL: GenericDAL<InvoiceType, int, InvoiceType>
    {
        public IList<InvoiceType> SelectInvoiceType(InvoiceType param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<InvoiceType>("SelectInvoiceTypeList", param);
        }

        /// <summary>
        /// Returns a single string for the given id rather than an InvoiceType object, as mapped by
        /// SelectInvoiceTypeById.
        /// </summary>
        public string SelectInvoiceTypeById(int IdInvoiceType)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<string>("SelectInvoiceTypeById", IdInvoiceType);
        }
    }
}
