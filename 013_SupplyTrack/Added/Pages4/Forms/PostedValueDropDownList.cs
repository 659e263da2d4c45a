// Written for the build: Pop_AddEditInvoiceItem binds its package list (ddlPackage, LoadDDL) again on every load, postbacks
// too, after the value the user posted was applied, and puts "(---)" in front of the bound items afterwards: the list kept
// the posted item's place, which the new items hold one further down (Caja posted, Tarima stored). This list selects again,
// after each binding, the value that was posted for it (none when the new items lack it, as "(---)"), so the line keeps the
// package picked.
using System.Collections;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.Controls
{
    public class PostedValueDropDownList : DropDownList
    {
        protected override void PerformDataBinding(IEnumerable dataSource)
        {
            base.PerformDataBinding(dataSource);
            string posted = Page != null && Page.IsPostBack ? Page.Request.Form[UniqueID] : null;
            if (posted == null) return;
            ClearSelection();
            ListItem item = Items.FindByValue(posted);
            if (item != null) item.Selected = true;
        }
    }
}
