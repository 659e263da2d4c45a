namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddCurrencies
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;

        protected global::System.Web.UI.UpdatePanel updGrdCurrencies;

        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::System.Web.UI.WebControls.Label lblLanguage;

        protected global::WebControlsEx.DropDownListEx cmbLanguage;

        protected global::Obout.Grid.Grid grdCurrencies;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
