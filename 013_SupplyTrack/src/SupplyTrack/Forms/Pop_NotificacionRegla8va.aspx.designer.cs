namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_NotificacionRegla8va
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Label lblNotificationConfiguration;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;

        protected global::System.Web.UI.UpdatePanel udpForm;

        protected global::System.Web.UI.WebControls.Label lblDateForNotification;

        protected global::System.Web.UI.WebControls.TextBox txtDateForNotification;

        protected global::DrameTec.Calendar2.Calendar CalendarFromDate;

        protected global::AjaxControlToolkit.MaskedEditExtender mmeFromDate;

        protected global::AjaxControlToolkit.MaskedEditValidator mevFromDate;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqtxtDateForNotification;

        protected global::System.Web.UI.WebControls.Label lblQuantityForNotification;

        protected global::System.Web.UI.WebControls.TextBox txtQuantityForNotification;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator regtxtQuantityForNotification;

        protected global::System.Web.UI.WebControls.Label lblValueDollarsNotification;

        protected global::System.Web.UI.WebControls.TextBox txtValueDollarsNotification;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegtxtDollarValue;

        protected global::System.Web.UI.WebControls.Label lblActive;

        protected global::System.Web.UI.WebControls.CheckBox chkActive;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdFraccionAutorizada;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
