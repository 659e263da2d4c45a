/*
 * Holds protected references to a title label, a message label, a checkbox, an HTML table, two
 * grid views and two buttons. The class declares no base type and no methods, so it carries no
 * behaviour of its own.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Resources;

namespace SupplyTrack.WEB.UserControls
{
    public class UnpackMerchandise
    {
        protected System.Web.UI.WebControls.Label lblGoodsPackageTitle;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.CheckBox ckbChangeDisaggregate;
        protected System.Web.UI.HtmlControls.HtmlTable Table2;
        protected System.Web.UI.WebControls.GridView grdChangePackageFC;
        protected System.Web.UI.WebControls.GridView grdChangePackageContent;
        protected System.Web.UI.WebControls.Button btnGlobalUnpack;
        protected System.Web.UI.WebControls.Button btnApply; 
    }
}
