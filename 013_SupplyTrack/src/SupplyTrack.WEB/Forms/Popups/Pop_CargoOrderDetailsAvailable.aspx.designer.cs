namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_CargoOrderDetailsAvailable
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClose;
        protected global::System.Web.UI.WebControls.DataGrid grdPDADFDes;
        protected global::System.Web.UI.WebControls.Label lblNoDataDes;
        protected global::System.Web.UI.WebControls.Label lblErrorPDADF;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Button btnRefresh;
    }
}
