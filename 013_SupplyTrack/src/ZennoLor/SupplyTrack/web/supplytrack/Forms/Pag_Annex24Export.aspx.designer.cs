namespace SupplyTrack.WEB.Forms {

    public partial class Pag_Annex24Export {

        /// <summary>
        /// lblTitle control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblTitle;

        /// <summary>
        /// btnClear control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnClear;

        /// <summary>
        /// lblStartDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblStartDate;

        /// <summary>
        /// txtStartDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;

        /// <summary>
        /// dteStartDate control.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar dteStartDate;

        /// <summary>
        /// mskStartDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditExtender mskStartDate;

        /// <summary>
        /// vldStartDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditValidator vldStartDate;

        /// <summary>
        /// reqStartDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqStartDate;

        /// <summary>
        /// lblEndDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblEndDate;

        /// <summary>
        /// txtEndDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;

        /// <summary>
        /// dteEndDate control.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar dteEndDate;

        /// <summary>
        /// mskEndDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditExtender mskEndDate;

        /// <summary>
        /// vldEndDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditValidator vldEndDate;

        /// <summary>
        /// reqEndDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqEndDate;

        /// <summary>
        /// lblFiles control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblFiles;

        /// <summary>
        /// chkAllNone control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chkAllNone;

        /// <summary>
        /// lblAllNone control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblAllNone;

        /// <summary>
        /// chkGALDARIOHeader control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chkGALDARIOHeader;

        /// <summary>
        /// lblGALDARIOHeader control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblGALDARIOHeader;

        /// <summary>
        /// chkInvoiceHeader control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chkInvoiceHeader;

        /// <summary>
        /// lblInvoiceHeader control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblInvoiceHeader;

        /// <summary>
        /// chkPartidas control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chkPartidas;

        /// <summary>
        /// lblPartidas control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblPartidas;

        /// <summary>
        /// chkInvoiceDetails control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chkInvoiceDetails;

        /// <summary>
        /// lblInvoiceDetails control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblInvoiceDetails;

        /// <summary>
        /// chkPartidaDetail control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chkPartidaDetail;

        /// <summary>
        /// lblPartidaDetail control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblPartidaDetail;

        /// <summary>
        /// chkMaterials control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chkMaterials;

        /// <summary>
        /// lblMaterials control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblMaterials;

        /// <summary>
        /// chkCTMHeader control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chkCTMHeader;

        /// <summary>
        /// lblCTMHeader control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCTMHeader;

        /// <summary>
        /// chkCTMDetail control.
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox chkCTMDetail;

        /// <summary>
        /// lblCTMDetail control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCTMDetail;

        /// <summary>
        /// btnGenerate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnGenerate;

        /// <summary>
        /// lblMessage control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblMessage;
    }
}
