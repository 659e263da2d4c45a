/*
 * Data access for InvoiceMerchandiseTrafico links. The constructor points the inherited insert,
 * select and update statement ids at this entity's statements. The extra methods run named mapped
 * statements for two existence checks, a lookup by id, a delete by id and a count of detail rows.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

namespace SupplyTrack.DAL
{
    public class InvoiceMerchandiseTraficoDAL : GenericDAL<InvoiceMerchandiseTrafico, int, InvoiceMerchandiseTrafico>
    {
        public InvoiceMerchandiseTraficoDAL() : base()
        {
            // These are assigned after base() has run, so they replace the inherited defaults for
            // every base method that reads them.
            insertString = "InsertInvoiceMerchandiseTrafico";
            selectString = "SelectInvoiceMerchandiseByInvoiceAndTrafico";
            updateString = "UpdateInvoiceMerchandiseTrafico";

        }

        /// <summary>
        /// Both existence checks return the integer the statement yields, read as an int, rather
        /// than a bool.
        /// </summary>
        public int ExistsInvoiceMerchandiseTrafico(InvoiceMerchandiseTrafico objIMT)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("ExistsInvoiceMerchandiseTrafico", objIMT);
        }

        public InvoiceMerchandiseTrafico SelectInvoiceMerchandiseTraficoById(int idIMT)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<InvoiceMerchandiseTrafico>("SelectInvoiceMerchandiseTraficoById", idIMT);
        }

        public int ExistsInvoiceInMerchandise(InvoiceMerchandiseTrafico objIMT)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("ExistsInvoiceInMerchandise", objIMT);
        }

        public void DeleteInvoiceMerchandiseTrafico(int value)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeleteInvoiceMerchandiseTrafico", value);
        }

        public int SelectCountDetallesByInvoiceMerchandise(int value)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<int>("SelectCountDetallesByInvoiceMerchandise", value);
        }
    }
}
