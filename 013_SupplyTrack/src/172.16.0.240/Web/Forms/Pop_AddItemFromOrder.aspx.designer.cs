namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddItemFromOrder
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpTitle;
        protected global::System.Web.UI.WebControls.Label OrdenesCompra;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnClose;
        protected global::System.Web.UI.UpdatePanel udpSearchOrder;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblSearchOrderTitle;
        protected global::System.Web.UI.WebControls.Label lblSearchOrderTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblSearchOrder;
        protected global::System.Web.UI.WebControls.Label lblSearchOrderFormat;
        protected global::System.Web.UI.WebControls.TextBox txtSearchOrderAutoComplete;
        protected global::System.Web.UI.WebControls.HiddenField hdfIdOrderAutoComplete;
        protected global::System.Web.UI.WebControls.Button btnSelectOrden;
        protected global::System.Web.UI.UpdatePanel udpOrderDetails;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblOrderDetailsTitle;
        protected global::System.Web.UI.WebControls.Label lblOrderDetailsTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblgriddetalle;
        protected global::Obout.Grid.Grid grdOrderItems;
        protected global::Obout.Grid.GridTemplate temIdDetaileOrder;
        protected global::Obout.Grid.GridTemplate temNumeroOrden;
        protected global::Obout.Grid.GridTemplate temItem;
        protected global::Obout.Grid.GridTemplate temNumeroParteCompania;
        protected global::Obout.Grid.GridTemplate temCantidadOrdenada;
        protected global::Obout.Grid.GridTemplate temCantidadPendiente;
        protected global::Obout.Grid.GridTemplate temCantidadFacturar;
        protected global::Obout.Grid.GridTemplate temUMC;
        protected global::Obout.Grid.GridTemplate temPrecioUnitario;
        protected global::Obout.Grid.GridTemplate temDescripcion;
        protected global::Obout.Grid.GridTemplate temHazmat;
        protected global::Obout.Grid.GridTemplate temIdParte;
        protected global::Obout.Grid.GridTemplate temPeso;
        protected global::Obout.Grid.GridTemplate temNeto;
        protected global::Obout.Grid.GridTemplate temFechaEntrega;
        protected global::Obout.Grid.GridTemplate temTipo;
        protected global::Obout.Grid.GridTemplate temIdProveedor;
        protected global::System.Web.UI.UpdatePanel udpBotones;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblsaveclose;
        protected global::DrameTec.Window.Dialog DlgMeasureUnitSupplier;
        protected global::System.Web.UI.WebControls.HiddenField dlgHdnItem;
        protected global::System.Web.UI.WebControls.HiddenField dlgHdnFactorBD;
        protected global::System.Web.UI.WebControls.Label dlgLabelQuantityPO;
        protected global::System.Web.UI.WebControls.Label dlgLabelUnitMeasurePO;
        protected global::System.Web.UI.WebControls.TextBox dlgTxtConvertionFactor;
        protected global::System.Web.UI.WebControls.DropDownList cmbUMT;
        protected global::System.Web.UI.WebControls.Label dlglblMessage;
        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;
    }
}
