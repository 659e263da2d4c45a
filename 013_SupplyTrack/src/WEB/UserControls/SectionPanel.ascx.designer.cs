namespace SupplyTrack.WEB.UserControls
{
    public partial class SectionPanel
    {
        protected global::System.Web.UI.UpdatePanel upContent;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnContent;

        protected global::System.Web.UI.WebControls.Button btnContent;

        protected global::System.Web.UI.WebControls.PlaceHolder phTitle;

        protected global::System.Web.UI.WebControls.PlaceHolder phContent;

        protected global::SupplyTrack.Controls.ScriptSection scrContent;
    }
}
