/*
 * Data access for relations between service-invoice details and reception packages, filtered by
 * RelFinder. The constructor only names list and single selects, insert, update and
 * physical-delete statements.
 */
namespace SupplyTrack.DAL
{
    public class RelServiceInvoiceDetailReceptionPackageDAL : GenericDAL<Objects.RelServiceInvoiceDetailReceptionPackage, int, SupplyTrack.Objects.RelFinder>
    {
        
        public RelServiceInvoiceDetailReceptionPackageDAL()
        {
            selectString = "SelectRelServiceInvoiceDetailReceptionPackage";
            selectObjectString = "SelectObjectRelServiceInvoiceDetailReceptionPackage";
            insertString = "InsertObjectRelServiceInvoiceDetailReceptionPackage";
            updateString = "UpdateObjectRelServiceInvoiceDetailReceptionPackage";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelServiceInvoiceDetailReceptionPackage";
        }
    }
}
