/*
 * Data access for links between service invoice detail and reception detail rows. The constructor
 * names the mapped statements that inherited GenericDAL operations run for list select,
 * single-object select, insert, update and physical delete by object.
 */
using SupplyTrack.Utils;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelServiceInvoiceDetailReceptionDetailDAL : GenericDAL<RelServiceInvoiceDetailReceptionDetail, int, RelFinder>
    {
        public RelServiceInvoiceDetailReceptionDetailDAL() :
            base()
        {
            selectString = "SelectRelServiceInvoiceDetailReceptionDetail";
            selectObjectString = "SelectObjectRelServiceInvoiceDetailReceptionDetail";
            insertString = "InsertObjectRelServiceInvoiceDetailReceptionDetail";
            updateString = "UpdateObjectRelServiceInvoiceDetailReceptionDetail";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelServiceInvoiceDetailReceptionDetail";
        }
    }
}
