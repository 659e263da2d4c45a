namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackFilterControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabelFilter;
        protected global::System.Web.UI.WebControls.Label LabelFilter;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdDropDownListFilter;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListFilter;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdTextFilter;
        protected global::System.Web.UI.WebControls.TextBox TextFilter;
        protected global::System.Web.UI.WebControls.HiddenField hdnFieldFilter;
    }
}
