namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchEntryNumber
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Label lblEntryNumber;

        protected global::System.Web.UI.WebControls.TextBox txtEntryNumber;

        protected global::System.Web.UI.WebControls.Label lblPatent;

        protected global::System.Web.UI.WebControls.DropDownList ddlPatent;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.GridView grdEntryNumbers;
    }
}
