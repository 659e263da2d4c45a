namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_FDAClassification
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnClose;
        protected global::System.Web.UI.WebControls.Label lblProductCode;
        protected global::System.Web.UI.WebControls.TextBox txtProductCode;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvProductCode;
        protected global::System.Web.UI.WebControls.Label lblMarker;
        protected global::System.Web.UI.WebControls.TextBox txtMarker;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMarker;
        protected global::System.Web.UI.WebControls.Label lblStorage;
        protected global::System.Web.UI.WebControls.DropDownList ddlStorage;
        protected global::System.Web.UI.WebControls.RangeValidator rfvStorage;
        protected global::System.Web.UI.WebControls.Label lblCountry;
        protected global::System.Web.UI.WebControls.DropDownList ddlCountry;
        protected global::System.Web.UI.WebControls.RangeValidator rfvCountry;
        protected global::System.Web.UI.WebControls.Label lblAffirmations;
        protected global::System.Web.UI.WebControls.GridView grdAffirmations;
        protected global::System.Web.UI.WebControls.Button btnApplyFDAClassification;
        protected global::System.Web.UI.WebControls.Button btnDeleteConfiguration;
    }
}
