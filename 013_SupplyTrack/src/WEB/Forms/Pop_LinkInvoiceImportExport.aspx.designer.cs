namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_LinkInvoiceImportExport
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;

        protected global::System.Web.UI.UpdatePanel udp;

        protected global::System.Web.UI.WebControls.GridView grdUnlinkedItems;

        protected global::System.Web.UI.WebControls.Button btnAplicarLiga;

        protected global::System.Web.UI.WebControls.Label lblEror;

        protected global::System.Web.UI.WebControls.Button btnUnLink;

        protected global::System.Web.UI.WebControls.Label lblModifiedWarning;

        protected global::System.Web.UI.WebControls.HiddenField hdnSelectedIdDetallePrepedimento;

        protected global::System.Web.UI.UpdatePanel udpSelectDescriptions;

        protected global::DrameTec.Window.Dialog dlgSelectDescriptions;

        protected global::System.Web.UI.WebControls.Label Instruccion;

        protected global::System.Web.UI.WebControls.Repeater Repeater1;

        protected global::System.Web.UI.WebControls.Button btnAplicarDiferentesDescripciones;

        protected global::System.Web.UI.WebControls.Button btnCancelarDiferentesDescripciones;

        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress;

        protected global::DrameTec.Window.Dialog dlgAvailableItems;

        protected global::System.Web.UI.WebControls.GridView grdAvailableItemsToLink;

        protected global::System.Web.UI.WebControls.Button btnLink;

        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
