namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MilestoneManagement
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpFields;
        protected global::System.Web.UI.WebControls.Label lblCompany;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtIdCompany;
        protected global::System.Web.UI.WebControls.DropDownList companyCombo;
        protected global::System.Web.UI.WebControls.Label lblProveedorCliente;
        protected global::System.Web.UI.WebControls.DropDownList comboSuppliers;
        protected global::System.Web.UI.WebControls.Label lblDateIni;
        protected global::System.Web.UI.WebControls.TextBox txtFecOrdenIni;
        protected global::DrameTec.Calendar2.Calendar CalendarFecOrdenIni;
        protected global::System.Web.UI.WebControls.CompareValidator compFechaOrdenInicial;
        protected global::AjaxControlToolkit.MaskedEditExtender meeOrderDate;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidatorOrderDate;
        protected global::System.Web.UI.WebControls.Label lblDateEnd;
        protected global::System.Web.UI.WebControls.TextBox txtFecOrdenFin;
        protected global::DrameTec.Calendar2.Calendar CalendarFecOrdenFin;
        protected global::System.Web.UI.WebControls.CompareValidator CompareFecOrden;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected global::System.Web.UI.WebControls.RadioButtonList radioActioninApply;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblMensajesEntidad;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMilestones;
        protected global::System.Web.UI.WebControls.Label lblQueryMilestones;
        protected global::System.Web.UI.WebControls.GridView grdQueryMilestones;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divQueryProgrammed;
        protected global::System.Web.UI.WebControls.Label lblQueryMilestoneProgram;
        protected global::System.Web.UI.WebControls.GridView grdQueryConfigProgram;
        protected global::System.Web.UI.WebControls.CheckBox chkGetInactiveProgrammed;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divQueryApproval;
        protected global::System.Web.UI.WebControls.Label lblQueryMilestoneApproval;
        protected global::System.Web.UI.WebControls.GridView grdQueryApproval;
        protected global::System.Web.UI.WebControls.CheckBox chkGetInactiveApprovals;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl milestoneConfig;
        protected global::System.Web.UI.WebControls.Label lblmilestoneConfig;
        protected global::System.Web.UI.WebControls.CheckBox chkShowExceptions;
        protected global::System.Web.UI.WebControls.Label lblMilestoneChkBox;
        protected global::System.Web.UI.WebControls.CheckBoxList chkBoxMilestonesConfig;
        protected global::System.Web.UI.WebControls.Label lblMilestoneConfigMessages;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divconfigProgram;
        protected global::System.Web.UI.WebControls.Label lblmilestoneConfigProgram;
        protected global::System.Web.UI.WebControls.GridView grdConfigProgram;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::DrameTec.Calendar2.Calendar cldrStartDate;
        protected global::System.Web.UI.WebControls.Label lblMsjsGrid;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl documentsSearch;
        protected global::System.Web.UI.WebControls.Label lblDocs;
        protected global::System.Web.UI.WebControls.RadioButtonList radioDocTypes;
        protected global::System.Web.UI.WebControls.Label lblAvilableDocs;
        protected global::System.Web.UI.WebControls.ListBox lstDocuments;
        protected global::System.Web.UI.WebControls.Button btnAddDocument;
        protected global::System.Web.UI.WebControls.CustomValidator custValAddDocument;
        protected global::System.Web.UI.WebControls.Button btnDeleteDocument;
        protected global::System.Web.UI.WebControls.CustomValidator cutValDeleteDocument;
        protected global::System.Web.UI.WebControls.Label lblAddedDocs;
        protected global::System.Web.UI.UpdatePanel updGroups;
        protected global::System.Web.UI.WebControls.ListBox lstAddedDocuments;
        protected global::System.Web.UI.WebControls.Label lblDocsMessage;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Label @out;
        protected global::System.Web.UI.WebControls.Label lblResults;
    }
}
