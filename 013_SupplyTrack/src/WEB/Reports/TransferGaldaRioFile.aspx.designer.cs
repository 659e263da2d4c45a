namespace SupplyTrack.WEB.Reports
{
    public partial class TransferGaldaRioFile
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected global::System.Web.UI.WebControls.Label lblPedimento;
        protected global::System.Web.UI.WebControls.TextBox txtPedimetno;
        protected global::System.Web.UI.WebControls.Label lblIDTransaccion;
        protected global::System.Web.UI.WebControls.TextBox txtIDTransaccion;
        protected global::System.Web.UI.WebControls.Label lblPatente;
        protected global::System.Web.UI.WebControls.TextBox txtPatente;
        protected global::System.Web.UI.WebControls.Label lblAduana;
        protected global::System.Web.UI.WebControls.TextBox txtAduana;
        protected global::System.Web.UI.WebControls.Label lblEstado;
        protected global::System.Web.UI.WebControls.TextBox txtEstado;
        protected global::System.Web.UI.WebControls.Label lblEnviado;
        protected global::System.Web.UI.WebControls.DropDownList ddlEnviado;
        protected global::System.Web.UI.WebControls.Label lblFechaEnvio;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dpFechaEnvio;
        protected global::System.Web.UI.WebControls.Label lblFechaEnvioF;
        protected global::SupplyTrack.WEB.UserControls.DateTimePicker dpFechaEnvioF;
    }
}
