namespace SupplyTrack.WEB
{
    public partial class Pag_EspejoCASA
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel udpTitle;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.UpdatePanel udpSearchPedimentos;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdEntidadDespacho;
        protected global::System.Web.UI.WebControls.HiddenField hdfIdPrepedimento;
        protected global::System.Web.UI.WebControls.HiddenField hdfCorrectDownload;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblSearchPedimentoTitle;
        protected global::System.Web.UI.WebControls.Label lblSearchPedimentoTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblSearchInvoices;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblSearch;
        protected global::System.Web.UI.WebControls.Label Space;
        protected global::System.Web.UI.WebControls.Label lblSearchInvioceFormat;
        protected global::System.Web.UI.WebControls.TextBox txtSearchPedimentoAutoComplete;
        protected global::System.Web.UI.WebControls.HiddenField hdfIdPedimentoAutoComplete;
        protected global::System.Web.UI.WebControls.Button btnAddPedimento;
        protected global::System.Web.UI.WebControls.Label lblOnlyPayPediments;
        protected global::System.Web.UI.WebControls.Label lblErrorToSelectPediment;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblSupplierLocation;
        protected global::System.Web.UI.WebControls.Label lblImpoExpoForm;
        protected global::System.Web.UI.WebControls.Label lblNumberTittle;
        protected global::System.Web.UI.WebControls.Label lblNumber;
        protected global::System.Web.UI.WebControls.Label lblCorporateNameTittle;
        protected global::System.Web.UI.WebControls.Label lblCorporateName;
        protected global::System.Web.UI.WebControls.Label lblTaxIdNumberTittle;
        protected global::System.Web.UI.WebControls.Label lblTaxIdNumber;
        protected global::System.Web.UI.UpdatePanel udpGridPediments;
        protected global::Obout.Grid.Grid grdSelectedPeds;
        protected global::Obout.Grid.GridTemplate IdPrepedimento;
        protected global::Obout.Grid.GridTemplate TipoOperacion;
        protected global::Obout.Grid.GridTemplate TO;
        protected global::Obout.Grid.GridTemplate AduanaDespacho;
        protected global::Obout.Grid.GridTemplate Delete;
        protected global::System.Web.UI.WebControls.Button btnDeleteRow;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.UpdatePanel UdpButons;
        protected global::System.Web.UI.WebControls.Label lblErrorGrid;
        protected global::System.Web.UI.WebControls.Button btnGenerate;
        protected global::System.Web.UI.WebControls.Label lblErrorDowload;
        protected global::System.Web.UI.WebControls.Button btnDownload;
    }
}
