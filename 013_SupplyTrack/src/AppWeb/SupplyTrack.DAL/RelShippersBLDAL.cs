/*
 * Data access for the shipper-BL relation. Only the select, insert and object-level
 * physical-delete statements are named, so no update or single-object select is set here.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelShippersBLDAL : GenericDAL<RelShippersBL, int, RelFinder>
    {
        public RelShippersBLDAL()
        {
            selectString = "SelectRelShippers";
            insertString = "InsertObjectRelShippersBL";
            physicalDeleteObjectString = "PhysicalDeleteObjectStringRelShippers";
        }
    }
}
