<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_HojaCalculo" %>
<%-- Pag_HojaCalculo (module 24, opened from the pre-pedimento with IdPrepedimento, or with Template for a regime's
     template): the customs value worksheet (importer, seller, goods, valuation method, price paid, adjustments,
     declaration) filled from the pre-pedimento, confirmed and kept; printed. --%>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<script runat="server">
    // a plain Page (not a SupplyTrackPage): it takes the signed-in user's culture, as SupplyTrackPage.InitializeCulture does, before its captions are read
    protected override void InitializeCulture()
    {
        base.InitializeCulture();
        if (Session["culture"] is string)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
        }
    }
    // the code titles the page in Spanish (mostrarPlantilla): the title in the user's language
    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        if (lblTitleHojaCalculo.Text != string.Empty)
            lblTitleHojaCalculo.Text = (string)GetGlobalResourceObject("SupplyTrack", Request.QueryString["IdPrepedimento"] == null && Request.QueryString["Template"] != null ? "WorksheetTemplate" : "Worksheet");
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitleHojaCalculo" runat="server" />
    <asp:Button ID="btnPrint" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" OnClick="btnPrint_Click" CausesValidation="false" Visible="false" />
    <asp:HiddenField ID="hdnIdOrder" runat="server" />
    <div id="lblRegimen" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Regimen %>" /> <asp:DropDownList ID="ddlRegimen" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRegimen_SelectedIndexChanged" />
    <asp:RequiredFieldValidator ID="RFVRegimen" runat="server" ControlToValidate="ddlRegimen" Text="*" />
    <div id="lblReview" runat="server"></div>
    <table id="tblDatosImportadorExportador" runat="server"><tr><td></td></tr></table>
    <div id="divDatosImportadorExportador" runat="server"></div>
    <input type="hidden" id="txtDesplegarDatosImportadorExportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterLastName %>" /> <asp:TextBox ID="txtDatosImportadorPaterno" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterMothersLastName %>" /> <asp:TextBox ID="txtDatosImportadorMaterno" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterFirstNames %>" /> <asp:TextBox ID="txtDatosImportadorNombres" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterBusinessName %>" /> <asp:TextBox ID="txtDatosImportadorRazonSocial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterStreet %>" /> <asp:TextBox ID="txtDatosImportadorCalle" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterExteriorNumber %>" /> <asp:TextBox ID="txtDatosImportadorExt" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterRFC %>" /> <asp:TextBox ID="txtDatosImportadorRFC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterZipCode %>" /> <asp:TextBox ID="txtDatosImportadorZipCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterMunicipality %>" /> <asp:TextBox ID="txtDatosImportadorMunicipio" runat="server" />
    <table id="tblDatosVendedor" runat="server"><tr><td></td></tr></table>
    <div id="divDatosVendedor" runat="server"></div>
    <input type="hidden" id="txtDatosVendedor" runat="server" />
    <table><tr id="Tr20" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdVendedor" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdVendedor_PageIndexChanging"><Columns><asp:BoundField DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" /><asp:BoundField DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" /><asp:BoundField DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" /><asp:BoundField DataField="Calle" HeaderText="<%$ Resources:SupplyTrack, Street %>" /><asp:BoundField DataField="NoExt" HeaderText="<%$ Resources:SupplyTrack, ExteriorNumber %>" /><asp:BoundField DataField="CP" HeaderText="<%$ Resources:SupplyTrack, ZipCode %>" /><asp:BoundField DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" /><asp:BoundField DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" /><asp:BoundField DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" /></Columns></asp:GridView>
    <table id="tblMercancia" runat="server"><tr><td></td></tr></table>
    <div id="divMercancia" runat="server"></div>
    <input type="hidden" id="txtMercancia" runat="server" />
    <table><tr id="Tr1" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdMercancia" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdMercancia_PageIndexChanging"><Columns><asp:BoundField DataField="NumeroPartida" HeaderText="<%$ Resources:SupplyTrack, ItemNumber %>" /><asp:BoundField DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" /><asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundField DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, UMCQuantity %>" /><asp:BoundField DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" /><asp:BoundField DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, CommercializationMeasurementUnit %>" /><asp:BoundField DataField="PaisOrigenFull" HeaderText="<%$ Resources:SupplyTrack, OriginCountry %>" /><asp:BoundField DataField="PaisVendedorFull" HeaderText="<%$ Resources:SupplyTrack, SellerCountry %>" /></Columns></asp:GridView>
    <table id="tblDeterminacionMetodo" runat="server"><tr><td></td></tr></table>
    <div id="divDeterminacionMetodo" runat="server"></div>
    <input type="hidden" id="txtDeterminacionMetodo" runat="server" />
    <asp:RadioButton ID="rdbDMCompraVentaY" runat="server" GroupName="DMCompraVenta" Text="<%$ Resources:SupplyTrack, Yes %>" />
    <asp:RadioButton ID="rdbDMCompraVentaN" runat="server" GroupName="DMCompraVenta" Text="<%$ Resources:SupplyTrack, No %>" />
    <asp:RadioButton ID="rdbDMVinculacionY" runat="server" GroupName="DMVinculacion" Text="<%$ Resources:SupplyTrack, Yes %>" />
    <asp:RadioButton ID="rdbDMVinculacionN" runat="server" GroupName="DMVinculacion" Text="<%$ Resources:SupplyTrack, No %>" />
    <asp:RadioButton ID="rdbDMRestriccionesY" runat="server" GroupName="DMRestricciones" Text="<%$ Resources:SupplyTrack, Yes %>" />
    <asp:RadioButton ID="rdbDMRestriccionesN" runat="server" GroupName="DMRestricciones" Text="<%$ Resources:SupplyTrack, No %>" />
    <asp:RadioButton ID="rdbDMContraprestacionesY" runat="server" GroupName="DMContraprestaciones" Text="<%$ Resources:SupplyTrack, Yes %>" />
    <asp:RadioButton ID="rdbDMContraprestacionesN" runat="server" GroupName="DMContraprestaciones" Text="<%$ Resources:SupplyTrack, No %>" />
    <asp:RadioButton ID="rdbDMRegaliasY" runat="server" GroupName="DMRegalias" Text="<%$ Resources:SupplyTrack, Yes %>" />
    <asp:RadioButton ID="rdbDMRegaliasN" runat="server" GroupName="DMRegalias" Text="<%$ Resources:SupplyTrack, No %>" />
    <table id="tblPrecioPagado" runat="server"><tr><td></td></tr></table>
    <div id="divPrecioPagado" runat="server"></div>
    <input type="hidden" id="txtPrecioPagado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetPricePaidDirectPayment %>" /> <asp:TextBox ID="txtPrecioPagarPagoDirecto" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetPricePaidConsiderations %>" /> <asp:TextBox ID="txtPrecioPagarContraprestaciones" runat="server" />
    <table id="tblAjustesIncrementables" runat="server"><tr><td></td></tr></table>
    <div id="divAjustesIncrementables" runat="server"></div>
    <input type="hidden" id="txtAjustesIncrementables" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetIncrementableCommissions %>" /> <asp:TextBox ID="txtAIComisiones" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetIncrementableFreight %>" /> <asp:TextBox ID="txtAIFletes" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetIncrementableLoadingUnloading %>" /> <asp:TextBox ID="txtAICargaDescarga" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetIncrementableMaterials %>" /> <asp:TextBox ID="txtAIMaterialesAportados" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetIncrementableTechnology %>" /> <asp:TextBox ID="txtAITecnologiaAportada" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetIncrementableRoyalties %>" /> <asp:TextBox ID="txtAIRegalias" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetIncrementableReversions %>" /> <asp:TextBox ID="txtAIReversiones" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetIncrementablePacking %>" /> <asp:TextBox ID="txtAIEnvases" runat="server" />
    <table id="tblNoIncrementables" runat="server"><tr><td></td></tr></table>
    <div id="divNoIncrementables" runat="server"></div>
    <input type="hidden" id="txtNoIncrementables" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetNonIncrementableUnrelatedExpenses %>" /> <asp:TextBox ID="txtNIGastosNoRel" runat="server" />
    <asp:RangeValidator ID="RangeValidator10" runat="server" ControlToValidate="txtNIGastosNoRel" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetNonIncrementableFreightInsurance %>" /> <asp:TextBox ID="txtNIFletesSeguros" runat="server" />
    <asp:RangeValidator ID="RangeValidator11" runat="server" ControlToValidate="txtNIFletesSeguros" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetNonIncrementableConstruction %>" /> <asp:TextBox ID="txtNIGastosConst" runat="server" />
    <asp:RangeValidator ID="RangeValidator12" runat="server" ControlToValidate="txtNIGastosConst" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetNonIncrementableContributions %>" /> <asp:TextBox ID="txtNIContribuciones" runat="server" />
    <asp:RangeValidator ID="RangeValidator13" runat="server" ControlToValidate="txtNIContribuciones" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetNonIncrementableDividends %>" /> <asp:TextBox ID="txtNIDividendos" runat="server" />
    <asp:RangeValidator ID="RangeValidator14" runat="server" ControlToValidate="txtNIDividendos" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <table id="tblValorAduanaValorTransaccion" runat="server"><tr><td></td></tr></table>
    <div id="divValorAduanaValorTransaccion" runat="server"></div>
    <input type="hidden" id="txtValorAduanaValorTransaccion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetTransactionValuePricePaid %>" /> <asp:TextBox ID="txtVAVTPrecioPagado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetTransactionValueIncrementables %>" /> <asp:TextBox ID="txtVAVTAjustesIncrementables" runat="server" />
    <table id="tblDeterminacionValorValida" runat="server"><tr><td></td></tr></table>
    <div id="divDeterminacionValorValida" runat="server"></div>
    <input type="hidden" id="txtDeterminacionValorValida" runat="server" />
    <table><tr id="Tr2" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdDeterminacionValor" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdDeterminacionValor_PageIndexChanging"><Columns><asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" /><asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" /><asp:BoundField DataField="TipoFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceType %>" /><asp:BoundField DataField="LugarEmisionFactura" HeaderText="<%$ Resources:SupplyTrack, PlaceOfIssue %>" /></Columns></asp:GridView>
    <table id="tblMetodosDifValorTransaccion" runat="server"><tr><td></td></tr></table>
    <div id="divMetodosDifValorTransaccion" runat="server"></div>
    <input type="hidden" id="txtMetodosDifValorTransaccion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsValue %>" /> <asp:TextBox ID="txtMDifValTrValorAduana" runat="server" />
    <table id="tblValorTransaccion" runat="server"><tr><td></td></tr></table>
    <div id="divValorTransaccion" runat="server"></div>
    <input type="hidden" id="txtValorTransaccion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetNotTrading %>" /> <asp:CheckBox ID="chkTratoCompraVenta" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetExportedToNationalTerritory %>" /> <asp:CheckBox ID="chkExpoTerrNac" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetExistsLinkage %>" /> <asp:CheckBox ID="chkVinculacionPrecio" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetExistsRestriction %>" /> <asp:CheckBox ID="chkRestriccionesEnajenacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetConsiderations %>" /> <asp:CheckBox ID="chkContraprestaciones" runat="server" />
    <table id="tblDeterminacionValorAduana" runat="server"><tr><td></td></tr></table>
    <div id="divDeterminacionValorAduana" runat="server"></div>
    <input type="hidden" id="txtDeterminacionValorAduana" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IdenticalMethod %>" /> <asp:CheckBox ID="chkIsIdenticalMethod" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SimilarMethod %>" /> <asp:CheckBox ID="chkIsSimilarMethod" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitPriceMethod %>" /> <asp:CheckBox ID="chkIsUnitaryPriceMethod" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RebuiltMethod %>" /> <asp:CheckBox ID="chkIsRebuiltMethod" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LawMethod %>" /> <asp:CheckBox ID="chkIsLawMethod" runat="server" />
    <table id="tblSuscritoDeclaracionVeridica" runat="server"><tr><td></td></tr></table>
    <div id="divSuscritoDeclaracionVeridica" runat="server"></div>
    <input type="hidden" id="txtSuscritoDeclaracionVeridica" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetDeclarationBusinessName %>" /> <asp:TextBox ID="txtDeclaracionVeridicaRazonSocial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetDeclarationRFC %>" /> <asp:TextBox ID="txtDeclaracionVeridicaRFC" runat="server" />
    <div id="lblDeclaracionVeridicaPatAgAd" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetDeclarationCustomsBrokerPatent %>" /> <asp:TextBox ID="txtDeclaracionVeridicaPatAgAd" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnRestablecer" Text="<%$ Resources:SupplyTrack, Reset %>" runat="server" OnClick="btnRestablecer_Click" CausesValidation="false" />
    <dramwind:Dialog ID="dlgPrint" runat="server">
        <asp:RadioButton ID="rdbPDF" runat="server" GroupName="format" />
        <asp:RadioButton ID="rdbWord" runat="server" GroupName="format" />
        <asp:Button ID="btnContinuar" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnDlgPrintContinue_Click" CausesValidation="false" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgConfirmHC" Title="<%$ Resources:SupplyTrack, Worksheet %>" runat="server">
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmWorksheetReview %>" />
        <asp:Button ID="btnDlgConfirmHCAceptar" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnDlgConfirmHCAceptar_Click" />
        <asp:Button ID="btnDlgConfirmHCCancelar" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnDlgConfirmHCCancelar_Click" CausesValidation="false" />
    </dramwind:Dialog>
</asp:Content>
