namespace SupplyTrack.WEB.Reports {
    
    
    public partial class InventoryReport {
        
        /// <summary>
        /// LocRM control.
        /// </summary>
        protected global::System.Resources.ResourceManager LocRM;
        
        /// <summary>
        /// AbstractReport1 control.
        /// </summary>
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        
        /// <summary>
        /// ddl_month control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddl_month;
        
        /// <summary>
        /// rdFromSAP control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton rdFromSAP;
        
        /// <summary>
        /// txtYear control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtYear;
        
        /// <summary>
        /// rdRawMaterial control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton rdRawMaterial;
        
        /// <summary>
        /// txtNumberPart control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtNumberPart;
    }
}
