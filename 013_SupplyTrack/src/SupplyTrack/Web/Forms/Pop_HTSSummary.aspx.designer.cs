namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_HTSSummary
    {
        protected global::System.Web.UI.ScriptManager SM1;

        protected global::System.Web.UI.UpdatePanel udpMain;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl h1Title;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;

        protected global::System.Web.UI.WebControls.GridView grdHTSSummary;

        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;
    }
}
