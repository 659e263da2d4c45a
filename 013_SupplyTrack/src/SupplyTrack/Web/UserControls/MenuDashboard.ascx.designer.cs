namespace SupplyTrack.WEB.UserControls
{
    public partial class MenuDashboard
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnVistaListado;

        protected global::System.Web.UI.WebControls.HiddenField hdnVistaMapa;

        protected global::System.Web.UI.WebControls.HiddenField hdnVistaSatelite;

        protected global::System.Web.UI.WebControls.PlaceHolder hldMainMenu2;

        protected global::System.Web.UI.WebControls.ImageButton btnVistaMapa;

        protected global::System.Web.UI.WebControls.ImageButton btnVistaSatelite;

        protected global::System.Web.UI.WebControls.ImageButton btnVistaListado;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdopcion1;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdopcion2;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdoptionMap;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdoptionSat;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdoptionList;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdopcion3;
    }
}
