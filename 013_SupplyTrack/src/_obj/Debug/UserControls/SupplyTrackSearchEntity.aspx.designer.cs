namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackSearchEntity
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable tblGeneral;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel1;
        protected global::System.Web.UI.WebControls.Label ReferenceNumberLabel;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue1;
        protected global::System.Web.UI.WebControls.TextBox txtReferenceNumber;
        protected global::System.Web.UI.WebControls.Button ValidateButton;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchButton;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCompanyNumber;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue2;
        protected global::System.Web.UI.WebControls.Label lblNumber;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCompanyName;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue3;
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trTaxIDNumber;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel4;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue4;
        protected global::System.Web.UI.WebControls.Label lblTaxIdNumber;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trAddress;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel5;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue5;
        protected global::System.Web.UI.WebControls.Label lblAddress;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCityZipCode;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel6;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue6;
        protected global::System.Web.UI.WebControls.Label lblCityZipCode;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trState;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel7;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue7;
        protected global::System.Web.UI.WebControls.Label lblState;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trCountry;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel8;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdValue8;
        protected global::System.Web.UI.WebControls.Label lblCountry;
        protected global::System.Web.UI.WebControls.TextBox hdnObjectId;
        protected global::System.Web.UI.WebControls.Button ClearButton;
    }
}
