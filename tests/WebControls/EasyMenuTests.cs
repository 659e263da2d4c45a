/*
 * Renders EasyMenu two ways and checks the HTML and the ob_EasyMenu client call. In the first test
 * the menu is built item by item after its MenuItem CSS classes are named. In the second it is
 * bound to a DataTable, with Padre "0" marking root items and submenus placed in a separate
 * PlaceHolder.
 */
using System.Data;
using System.Web.UI.WebControls;
using DrameTec.EasyMenu_Pro;
using Xunit;
using MenuItem = DrameTec.EasyMenu_Pro.MenuItem;

namespace SupplyTrack.Tests.WebControls
{
    public class EasyMenuTests
    {
        [Fact]
        public void MenuBuiltFromItems_RendersItemsWithTheirClassesAndClientObject()
        {
            string html = PageHost.Render((page, form) =>
            {
                var menu = new EasyMenu { ID = "mnu", ShowEvent = MenuShowEvent.Always, Position = MenuPosition.Horizontal };
                // as 013's menus do: name the item classes first, then add the items
                CSSClasses classes = menu.CSSClassesCollection[menu.CSSClassesCollection.Add(new CSSClasses(typeof(MenuItem)))];
                classes.Component = "ParentItem";
                menu.CSSClassesCollection.Add(classes);
                menu.AddMenuItem("mTrafico", "Tr&aacute;fico", "", "~/Trafico.aspx", "", "");
                menu.AddSeparator("sep1", "");
                menu.AddMenuItem("mAyuda", "Ayuda", "", "", "", "alert(1)");
                form.Controls.Add(menu);
            });

            Assert.Contains("id=\"mTrafico\" class=\"ParentItem\"", html);
            // The "~/" in the item URL renders as a root-relative "/" link, and the HTML entity in
            // the text is kept as given.
            Assert.Contains("<a href=\"/Trafico.aspx\">Tr&aacute;fico</a>", html);
            Assert.Contains("id=\"sep1\" class=\"easyMenuSeparator\"", html);
            // The item's client script appears HTML-encoded inside the rendered item settings.
            Assert.Contains("OnClientClick:&quot;alert(1)&quot;", html);
            Assert.Contains("new ob_EasyMenu('mnu',new Array('document'),false,true,0,0,{'MenuItem':['ParentItem','easyMenuItemOver',", html);
        }

        [Fact]
        public void MenuBoundToData_RendersRootItemsAndTheirSubmenus()
        {
            var data = new DataTable();
            data.Columns.Add("Id"); data.Columns.Add("Texto"); data.Columns.Add("Padre"); data.Columns.Add("Liga");
            data.Rows.Add("1", "Tráfico", "0", "");
            data.Rows.Add("2", "Pedimentos", "1", "~/Pedimentos.aspx");
            data.Rows.Add("3", "Reportes", "0", "");
            data.Rows.Add("4", "Remesas", "1", "");

            string html = PageHost.Render((page, form) =>
            {
                form.Controls.Add(new PlaceHolder { ID = "subMenus" });
                // Rows 1 and 3 have Padre "0" and become root items; rows 2 and 4 name 1 as their
                // parent, so they form item 1's submenu.
                var menu = new EasyMenu { ID = "mnu", SubMenuPlaceHolderID = "subMenus", DataIdField = "Id", DataTextField = "Texto",
                    DataParentIdField = "Padre", DataUrlField = "Liga", DataSource = data };
                form.Controls.Add(menu);
                // DataBind runs in Load, so the items exist before the menu renders.
                page.Load += (s, e) => menu.DataBind();
            });

            Assert.Contains("id=\"ob_emItem_1\"", html);
            Assert.Contains("id=\"ob_emItem_3\"", html);
            // Item 1's submenu is rendered as the menu ob_em_1, attached to the root item
            // ob_emItem_1.
            Assert.Contains("new ob_EasyMenu('ob_em_1',new Array('ob_emItem_1')", html);
            Assert.Contains("<a href=\"/Pedimentos.aspx\">Pedimentos</a>", html);
            // A row with an empty Liga still renders as an item.
            Assert.Contains("id=\"ob_emItem_4\"", html);
        }
    }
}
