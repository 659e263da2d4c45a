namespace SupplyTrack.WEB.Reports {
    
    
    public partial class MissingConversionsReport {
        
        /// <summary>
        /// AbstractReport1 control.
        /// </summary>
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
    }
}
