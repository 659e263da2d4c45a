namespace SupplyTrack.WEB.UserControls
{
	public partial class SupplyTrackSearchWWithdrawal
	{
		protected global::System.Web.UI.HtmlControls.HtmlTable tblGeneral;

		protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel1;

		protected global::System.Web.UI.WebControls.Label ReferenceNumberLabel;

		protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue1;

		protected global::System.Web.UI.WebControls.TextBox txtReferenceNumber;

		protected global::System.Web.UI.WebControls.Button ValidateButton;

		protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchButton;

		protected global::System.Web.UI.HtmlControls.HtmlTableRow trDate;

		protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel2;

		protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue2;

		protected global::System.Web.UI.WebControls.Label lblDate;

		protected global::System.Web.UI.WebControls.TextBox hdnObjectId;

		protected global::System.Web.UI.WebControls.Button ClearButton;
	}
}
