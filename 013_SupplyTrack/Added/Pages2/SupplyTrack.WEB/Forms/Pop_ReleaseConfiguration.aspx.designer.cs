// Written for the build: the control declarations of Pop_ReleaseConfiguration (src/SupplyTrack.WEB/Forms/Pop_ReleaseConfiguration.aspx.cs), which no designer file holds;
// the types are the ones the code-behind uses (and that other pages' designer files give the same control names).
namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ReleaseConfiguration
    {
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnGenerateRelease;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnNew;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearch;
        protected global::DrameTec.Calendar2.Calendar calEndDate;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::System.Web.UI.WebControls.CheckBox ckbGenerateAutomatically;
        protected global::System.Web.UI.WebControls.CheckBox ckbGenerateNumberConsecutives;
        protected global::System.Web.UI.WebControls.CheckBox ckbSameAsCustomer;
        protected global::System.Web.UI.WebControls.CheckBox ckbSameAsSupplier;
        protected global::System.Web.UI.WebControls.DropDownList ddlPackageSettings;
        protected global::System.Web.UI.WebControls.DropDownList ddlTimeUnit;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl h1Title;
        protected global::System.Web.UI.WebControls.Label lblErrors;
        protected global::System.Web.UI.WebControls.Label lblGenerateInvoice;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slCustomerLocation;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slDestinationLocation;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slOriginLocation;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation slSupplierLocation;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPartModel spmPartModel;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.TextBox txtEventQuantity;
        protected global::System.Web.UI.WebControls.TextBox txtFirmEvents;
        protected global::System.Web.UI.WebControls.TextBox txtForecastEvents;
        protected global::System.Web.UI.WebControls.TextBox txtInitialDate;
        protected global::System.Web.UI.WebControls.TextBox txtMaxTime;
        protected global::System.Web.UI.UpdatePanel udpButtons;

        // The application strings that Page_Load loads and the messages read (a field the other pages declare).
        protected global::System.Resources.ResourceManager LocRM;
    }
}
