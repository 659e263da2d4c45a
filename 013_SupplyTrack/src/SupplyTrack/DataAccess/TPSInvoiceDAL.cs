/*
 * Points the generic data-access layer at the TPSInvoice mapped statements for list select, single
 * select, insert, update and physical delete; no logical delete name is assigned here.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for TPSInvoiceDAL.
    /// </summary>
    public class TPSInvoiceDAL : GenericDAL<TPSInvoice, int, TPSInvoiceFinder>
    {

        public TPSInvoiceDAL()
        {
            selectString = "SelectTPSInvoice";
            selectObjectString = "SelectObjectTPSInvoice";
            insertString = "InsertObjectTPSInvoice";
            updateString = "UpdateObjectTPSInvoice";
            physicalDeleteString = "PhysicalDeleteObjectTPSInvoice";
        }
    }
}
