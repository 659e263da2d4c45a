namespace SupplyTrack.Test
{
    public partial class Prueba
    {
        protected global::System.Web.UI.ScriptManager Manager;
        protected global::System.Web.UI.WebControls.TextBox txtTest;
        protected global::SupplyTrack.WEB.UserControls.NotificationBody nbTest;
        protected global::System.Web.UI.WebControls.Button btnAplicar;
        protected global::SupplyTrack.WEB.UserControls.BusinessEvent_DDL_Autocomplete_Relations le;
    }
}
