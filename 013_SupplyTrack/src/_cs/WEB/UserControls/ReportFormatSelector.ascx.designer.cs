namespace SupplyTrack.WEB.UserControls {
    
    
    public partial class ReportFormatSelector {
        
        /// <summary>
        /// rblReportFormat control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButtonList rblReportFormat;
    }
}
