namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_UserManualIndex
    {
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.DataList dlUserManualParentEntries;
    }
}
