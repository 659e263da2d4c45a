/*
 * Checks EasyMenuEx.LoadMenu against a temporary menu XML file. The file is read with
 * HttpContext.Current set to a context for the role Trafico, and the resulting EasyMenu controls
 * are added to a PlaceHolder. The context is cleared and the file deleted before the assertions,
 * even if loading throws.
 */
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using DrameTec.EasyMenu_Pro;
using WebControlsEx;
using Xunit;

namespace SupplyTrack.Tests.WebControls
{
    public class EasyMenuExTests
    {
        const string MenuXml = @"<Menu>
  <EasyMenu ID='menuPrincipal' AttachTo='' width='600'>
    <MenuItem ID='mTrafico' InnerHTML='Tráfico' />
    <MenuItem ID='mAdmin' InnerHTML='Administración' />
    <MenuItem ID='mAyuda' InnerHTML='Ayuda' Role='%' Url='~/Ayuda.aspx' />
  </EasyMenu>
  <EasyMenu ID='smTrafico' AttachTo='mTrafico' Align='under' width='150'>
    <MenuItem ID='s1' Type='separator' Role='%' />
    <MenuItem ID='iPedimentos' InnerHTML='Pedimentos' Role='Trafico' Url='~/Pedimentos.aspx' />
    <MenuItem ID='s2' Type='separator' Role='%' />
    <MenuItem ID='iUsuarios' InnerHTML='Usuarios' Role='Admin' />
  </EasyMenu>
  <EasyMenu ID='smAdmin' AttachTo='mAdmin' Align='right' width='150'>
    <MenuItem ID='iConfiguracion' InnerHTML='Configuración' Role='Admin' />
  </EasyMenu>
</Menu>";

        [Fact]
        public void LoadMenu_KeepsTheItemsOfTheUsersRolesAndDropsEmptyMenus()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, MenuXml);
            // The context must be in place before LoadMenu runs, so that the user's roles are read
            // from it.
            HttpContext.Current = PageHost.NewContext(new StringWriter(), "Trafico");
            var placeHolder = new PlaceHolder();
            try
            {
                new EasyMenuEx().LoadMenu(path, "~/styles", placeHolder);
            }
            finally
            {
                HttpContext.Current = null;
                File.Delete(path);
            }

            var menus = placeHolder.Controls.Cast<EasyMenu>().ToList();
            // smAdmin holds only an Admin item, so it is dropped; mAdmin goes with it because its
            // submenu ends up empty.
            Assert.Equal(new[] { "menuPrincipal", "smTrafico" }, menus.Select(m => m.ID));
            // a heading without a role shows only when its submenu has an item for the user; a leading separator is skipped
            Assert.Equal(new[] { "mTrafico", "mAyuda" }, menus[0].Components.Cast<ItemBase>().Select(i => i.ID));
            // Trace for smTrafico: s1 is skipped as leading, iPedimentos is kept for Trafico, and
            // s2 is kept with its ID prefixed as Seps2. iUsuarios is dropped as Admin-only.
            Assert.Equal(new[] { "iPedimentos", "Seps2" }, menus[1].Components.Cast<ItemBase>().Select(i => i.ID));
            Assert.Equal("mTrafico", menus[1].AttachTo);
            Assert.Equal(MenuAlign.Under, menus[1].Align);
            // LoadMenu gives the top menu's MenuItem classes the name ParentItem.
            Assert.Equal("ParentItem", menus[0].CSSClassesCollection[typeof(DrameTec.EasyMenu_Pro.MenuItem)].Component);
        }
    }
}
