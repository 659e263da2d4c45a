namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddFoliosCFD
    {
        protected global::System.Web.UI.UpdatePanel UpdateTexts;
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity searchSupplier;
        protected global::System.Web.UI.WebControls.CompareValidator validateSupplier;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblinicialFolio;
        protected global::System.Web.UI.WebControls.TextBox txtInicialFolio;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.Label lblFinalFolio;
        protected global::System.Web.UI.WebControls.TextBox txtFinalFolio;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.Label lblSerie;
        protected global::System.Web.UI.WebControls.TextBox txtSerie;
        protected global::System.Web.UI.WebControls.Label lblApDate;
        protected global::System.Web.UI.WebControls.TextBox txtApprov;
        protected global::DrameTec.Calendar2.Calendar calendarDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meetxtApprov;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::AjaxControlToolkit.MaskedEditValidator mevtxtApprov;
        protected global::System.Web.UI.WebControls.CompareValidator cmptxtApprov;
        protected global::System.Web.UI.WebControls.Label lblApYear;
        protected global::System.Web.UI.WebControls.TextBox txtAppYear;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        protected global::System.Web.UI.WebControls.Label lblAppNumber;
        protected global::System.Web.UI.WebControls.TextBox txtAppNumber;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        protected global::System.Web.UI.WebControls.Label lblFormatDate;
        protected global::System.Web.UI.WebControls.Label lblVigencia;
        protected global::System.Web.UI.WebControls.TextBox txtValidity;
        protected global::DrameTec.Calendar2.Calendar calendar1;
        protected global::AjaxControlToolkit.MaskedEditExtender meetxtValidity;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::AjaxControlToolkit.MaskedEditValidator mevtxtValidity;
        protected global::System.Web.UI.WebControls.CompareValidator cmptxtValidity;
        protected global::System.Web.UI.WebControls.Label lblFormatDate0;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.UpdatePanel updateGrid;
        protected global::System.Web.UI.WebControls.GridView grdFolios;
    }
}
