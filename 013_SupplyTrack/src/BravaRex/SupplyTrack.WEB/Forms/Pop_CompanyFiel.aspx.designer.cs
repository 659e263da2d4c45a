namespace SupplyTrack.WEB.Forms {
    
    
    public partial class Pop_CompanyFiel {
        
        /// <summary>
        /// ScriptManager1 control.
        /// </summary>
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        
        /// <summary>
        /// upFieles control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel upFieles;
        
        /// <summary>
        /// lblTitulo control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        
        /// <summary>
        /// btnClearFields control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        
        /// <summary>
        /// btnClose control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        
        /// <summary>
        /// lblClave control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblClave;
        
        /// <summary>
        /// txtClave control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtClave;
        
        /// <summary>
        /// lblRFC control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblRFC;
        
        /// <summary>
        /// txtRFC control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtRFC;
        
        /// <summary>
        /// chbActivo control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chbActivo;
        
        /// <summary>
        /// lblActivo control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblActivo;
        
        /// <summary>
        /// btnBuscar control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        
        /// <summary>
        /// gvFieles control.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView gvFieles;
        
        /// <summary>
        /// ModalProgress control.
        /// </summary>
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        
        /// <summary>
        /// pnlPopup control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
        
        /// <summary>
        /// LocRM field.
        /// </summary>
        protected global::System.Resources.ResourceManager LocRM;
    }
}
