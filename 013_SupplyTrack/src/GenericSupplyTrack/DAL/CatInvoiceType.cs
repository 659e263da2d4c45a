/*
 * Sets, for invoice types, the statement names for listing, single-object selects, inserts,
 * updates and logical deletes, which the generic catalog base class is given.
 */
namespace SupplyTrack.DAL
{
    public class CatInvoiceTypeDAL : GenericCatalogDAL<Objects.CatInvoiceType, int, Objects.CatalogFinder>
    {
        public CatInvoiceTypeDAL()
        {
            selectString = "SelectInvoiceType";
            selectObjectString = "SelectObjectInvoiceType";
            insertString = "InsertObjectInvoiceType";
            updateString = "UpdateObjectInvoiceType";
            logicalDeleteString = "LogicalDeleteObjectInvoiceType";
        }
    }
}
