namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchAVC
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpAVCTitle;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.UpdatePanel UdpAVC;
        protected global::System.Web.UI.WebControls.HiddenField hdnAduana;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdAVC;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblNumbersAVC;
        protected global::System.Web.UI.WebControls.Label lblNumberAVC;
        protected global::System.Web.UI.WebControls.TextBox txtNumberAVC;
        protected global::System.Web.UI.WebControls.Label lblStatusML;
        protected global::System.Web.UI.WebControls.DropDownList ddlStatusML;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblDates;
        protected global::System.Web.UI.WebControls.Label lblDateEmision;
        protected global::System.Web.UI.WebControls.TextBox txtFechaEmision;
        protected global::AjaxControlToolkit.MaskedEditExtender meeDate;
        protected global::DrameTec.Calendar2.Calendar calFechaInicial;
        protected global::System.Web.UI.WebControls.Label lblDateValidity;
        protected global::System.Web.UI.WebControls.TextBox txtFechaVigencia;
        protected global::AjaxControlToolkit.MaskedEditExtender meeDateVigenci;
        protected global::DrameTec.Calendar2.Calendar calFechaVigencia;
        protected global::System.Web.UI.WebControls.Label lblConsolidated;
        protected global::System.Web.UI.WebControls.CheckBox chkConsolidated;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblCruceCartaPorte;
        protected global::System.Web.UI.WebControls.Label lblAduanaCruce;
        protected global::System.Web.UI.WebControls.DropDownList ddlAduanaCruce;
        protected global::System.Web.UI.WebControls.Label lblCartaPorte;
        protected global::System.Web.UI.WebControls.TextBox txtCartaPorte;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblNumPatFastID;
        protected global::System.Web.UI.WebControls.Label lblNumPatente;
        protected global::System.Web.UI.WebControls.DropDownList ddlNumPatente;
        protected global::System.Web.UI.WebControls.Label lblFastID;
        protected global::System.Web.UI.WebControls.TextBox txtFastID;
        protected global::System.Web.UI.WebControls.HiddenField hdfGafete;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblOperacionGafete;
        protected global::System.Web.UI.WebControls.Label lblOperationType;
        protected global::System.Web.UI.WebControls.RadioButtonList rdbOperationType;
        protected global::System.Web.UI.WebControls.Label lblTag;
        protected global::System.Web.UI.WebControls.TextBox txtTAG;
        protected global::System.Web.UI.HtmlControls.HtmlTable Table1;
        protected global::System.Web.UI.WebControls.Label lblModalidadCruce;
        protected global::System.Web.UI.WebControls.DropDownList ddlModalidadCruce;
        protected global::System.Web.UI.WebControls.Label lblGafete;
        protected global::System.Web.UI.WebControls.TextBox txtGafete;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblNUmPedimento;
        protected global::System.Web.UI.WebControls.Label lblNumeroPedimento;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroPedimento;
        protected global::System.Web.UI.WebControls.Button btnSearchAVC;
        protected global::System.Web.UI.WebControls.Label lblErrorAVC;
        protected global::System.Web.UI.UpdatePanel udpAVCTable;
        protected global::System.Web.UI.UpdatePanel udpGrdAVC;
        protected global::Obout.Grid.Grid grdAVC;
        protected global::Obout.Grid.GridTemplate IdAVC;
        protected global::Obout.Grid.GridTemplate NumAVC;
        protected global::Obout.Grid.GridTemplate IdAduana;
        protected global::Obout.Grid.GridTemplate TipoOperacion;
        protected global::Obout.Grid.GridTemplate IdLastStatusANAMAVC;
        protected global::Obout.Grid.GridTemplate IdLastStatusAVCML;
        protected global::Obout.Grid.GridTemplate NumePedimento;
        protected global::System.Web.UI.WebControls.Button btnSelectedRecord;
    }
}
