namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchUsers
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable tblGeneral;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel1;
        protected global::System.Web.UI.WebControls.Label ReferenceNumberLabel;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue1;
        protected global::System.Web.UI.WebControls.TextBox txtReferenceNumber;
        protected global::System.Web.UI.WebControls.Button ValidateButton;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchButton;
        protected global::System.Web.UI.WebControls.TextBox hdnObjectId;
        protected global::System.Web.UI.WebControls.Button ClearButton;
    }
}
