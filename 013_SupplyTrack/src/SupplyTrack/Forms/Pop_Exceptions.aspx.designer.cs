namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_Exceptions
    {
        protected global::System.Web.UI.ScriptManager sm;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.Label lblExceptionName;

        protected global::System.Web.UI.WebControls.Label lblMessageCause;

        protected global::System.Web.UI.WebControls.DropDownList ddlCauses;

        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
