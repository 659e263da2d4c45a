namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_BillOfMaterials
    {
        protected global::System.Web.UI.ScriptManager scm1;
        protected global::System.Web.UI.UpdatePanel pnlGeneral;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnImprimir;
        protected global::System.Web.UI.WebControls.Button btnConsultar;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtModel;
        protected global::System.Web.UI.WebControls.TextBox txtDate;
        protected global::DrameTec.Calendar2.Calendar CalendarDate;
        protected global::System.Web.UI.WebControls.CompareValidator CompareDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskEditDate;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidDate;
        protected global::System.Web.UI.WebControls.Label lblDescriptionParent;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblControls;
        protected global::DrameTec.Splitter2.Splitter splMain;
        protected global::System.Web.UI.UpdatePanel pnlTreeView;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackTreeView trvPartModel;
        protected global::System.Web.UI.UpdatePanel pnlControls;
        protected global::System.Web.UI.WebControls.TextBox txtMaterialV;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtMaterial;
        protected global::System.Web.UI.WebControls.HiddenField hdfIdMaterialS;
        protected global::System.Web.UI.WebControls.Label lbldescription;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::DrameTec.Calendar2.Calendar CalendarStartDate;
        protected global::System.Web.UI.WebControls.CompareValidator CompareStartDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskEditStartDate;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidStartDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::DrameTec.Calendar2.Calendar CalendarEndDate;
        protected global::System.Web.UI.WebControls.CompareValidator CompareEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditEndDate;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidEndDate;
        protected global::System.Web.UI.WebControls.TextBox txtRequiredQty;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl labelUnidadM1;
        protected global::System.Web.UI.WebControls.CompareValidator cvRequiredQty;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revRequiredQty;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvRequiredQty;
        protected global::System.Web.UI.WebControls.TextBox txtScrapQty;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl labelUnidadM2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revScrapQty;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvScrapQty;
        protected global::System.Web.UI.WebControls.TextBox txtWasteQty;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl labelUnidadM3;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revWasteQty;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvWasteQty;
        protected global::System.Web.UI.WebControls.Label lblTotalQty;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl labelUnidadM4;
        protected global::System.Web.UI.WebControls.GridView grdsubStitutes;
        protected global::System.Web.UI.WebControls.Button btnFirst;
        protected global::System.Web.UI.WebControls.Button btnMovUp;
        protected global::System.Web.UI.WebControls.Button btnMovDow;
        protected global::System.Web.UI.WebControls.Button btnLast;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAddSubstitutes;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Button btnNewChild;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::SupplyTrack.Controls.ScriptSection ScriptSection1;
    }
}
