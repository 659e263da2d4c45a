namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchPatentXEntity
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable tblGeneral;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel1;

        protected global::System.Web.UI.WebControls.Label ReferenceNumberLabel;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue1;

        protected global::System.Web.UI.WebControls.TextBox txtReferenceNumber;

        protected global::System.Web.UI.WebControls.Button ValidateButton;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchButton;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trName;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel2;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue2;

        protected global::System.Web.UI.WebControls.Label lblName;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trType;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel4;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue4;

        protected global::System.Web.UI.WebControls.Label lblType;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCountry;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel8;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue8;

        protected global::System.Web.UI.WebControls.Label lblCountry;

        protected global::System.Web.UI.WebControls.TextBox hdnObjectId;

        protected global::System.Web.UI.WebControls.Button ClearButton;
    }
}
