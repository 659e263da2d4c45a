<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_ManifestacionValorXPeriodo" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnPrint" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" OnClick="btnPrint_OnClick" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_OnClick" CausesValidation="false" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_OnClick" CausesValidation="false" />
    <asp:Button ID="btnClean" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClean_OnClick" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Option %>" /> <asp:RadioButtonList ID="rblOpcion" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblOpcion_OnSelectedIndexChanged"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, ValueManifest %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Annex %>" /></asp:RadioButtonList>
    <asp:UpdatePanel ID="udpFiltros" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" AutoPostBack="true" OnTextChanged="BuscarProveedorPatente" />
    <dramcale:Calendar ID="cldtxtFechaInicial" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="msktxtFechaInicial" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldtxtFechaInicial" runat="server" ControlExtender="msktxtFechaInicial" ControlToValidate="txtFechaInicial" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtFechaInicial" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" AutoPostBack="true" OnTextChanged="BuscarProveedorPatente" />
    <dramcale:Calendar ID="cldtxtFechaFinal" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="msktxtFechaFinal" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldtxtFechaFinal" runat="server" ControlExtender="msktxtFechaFinal" ControlToValidate="txtFechaFinal" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtFechaFinal" Text="*" />
    <asp:Label ID="lblRegimen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Regimen %>" /> <asp:DropDownList ID="ddlRegimen" runat="server" AutoPostBack="true" OnSelectedIndexChanged="BuscarProveedorPatente" />
    <asp:RequiredFieldValidator ID="RFVddlRegimen" runat="server" ControlToValidate="ddlRegimen" InitialValue="-1" Text="*" />
    <asp:Label ID="lblProveedor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <asp:DropDownList ID="ddlProveedor" runat="server" />
    <asp:RequiredFieldValidator ID="RFVddlProveedor" runat="server" ControlToValidate="ddlProveedor" InitialValue="-1" Text="*" />
    <asp:Label ID="lblNumeroPedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="txtNumeroPedimento" runat="server" />
    <asp:Label ID="lblNumeroFactura" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtNumeroFactura" runat="server" />
    <asp:Label ID="lblPatente" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:DropDownList ID="ddlPatente" runat="server" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_OnClick" CausesValidation="false" />
    <asp:Button ID="btnBuscarInformacion" Text="<%$ Resources:SupplyTrack, SearchInformation %>" runat="server" OnClick="btnBuscarInformacion_OnClick" CausesValidation="false" />
    </ContentTemplate></asp:UpdatePanel>
    <uc:AbstractReport ID="AbstractReport1" runat="server"><Fields>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AnnexStartDate %>" /> <asp:TextBox ID="txtFechaInicialAnexo" runat="server" AutoPostBack="true" OnTextChanged="BuscarProveedores" />
    <dramcale:Calendar ID="cldtxtFechaInicialAnexo" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicialAnexo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="msktxtFechaInicialAnexo" runat="server" TargetControlID="txtFechaInicialAnexo" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldtxtFechaInicialAnexo" runat="server" ControlExtender="msktxtFechaInicialAnexo" ControlToValidate="txtFechaInicialAnexo" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtFechaInicialAnexo" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AnnexEndDate %>" /> <asp:TextBox ID="txtFechaFinalAnexo" runat="server" AutoPostBack="true" OnTextChanged="BuscarProveedores" />
    <dramcale:Calendar ID="cldtxtFechaFinalAnexo" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinalAnexo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="msktxtFechaFinalAnexo" runat="server" TargetControlID="txtFechaFinalAnexo" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldtxtFechaFinalAnexo" runat="server" ControlExtender="msktxtFechaFinalAnexo" ControlToValidate="txtFechaFinalAnexo" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtFechaFinalAnexo" Text="*" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AnnexRegime %>" /> <asp:DropDownList ID="ddlRegimenAnexo" runat="server" AutoPostBack="true" OnSelectedIndexChanged="BuscarProveedores" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlRegimenAnexo" InitialValue="-1" Text="*" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AnnexSupplier %>" /> <asp:DropDownList ID="ddlProveedorAnexo" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ddlProveedorAnexo" InitialValue="-1" Text="*" />
    <asp:Label ID="lblPatenteAnexo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AnnexPatent %>" /> <asp:DropDownList ID="ddlPatenteAnexo" runat="server" />
    </Fields></uc:AbstractReport>
    <asp:UpdatePanel ID="UdpSecciones" runat="server"><ContentTemplate>
    <div id="divSecciones" runat="server"></div>
    <table id="tblInformacionGeneral" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblGeneralInformation" runat="server" />
    <div id="divInformacionGeneral" runat="server"></div>
    <asp:Label ID="lblA" runat="server" />
    <obougrid:Grid ID="grdProveedor" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdManifestacionValor"><TemplateSettings TemplateId="IdManifestacionValor" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="IdProveedor"><TemplateSettings TemplateId="IdProveedor" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, City %>" DataField="ProveedorIdCiudad"><TemplateSettings TemplateId="ProveedorIdCiudad" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, State %>" DataField="ProveedorIdEstado"><TemplateSettings TemplateId="ProveedorIdEstado" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Country %>" DataField="ProveedorIdPais"><TemplateSettings TemplateId="ProveedorIdPais" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="IdManifestacionValor" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="IdProveedor" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ProveedorIdCiudad" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ProveedorIdEstado" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="ProveedorIdPais" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Label ID="lblVinculacion" runat="server" />
    <asp:Label ID="lblExisteVinculacionImportadorVendedor" Text="<%$ Resources:SupplyTrack, ExisteVinculacionImportadorVendedor %>" runat="server" />
    <asp:CheckBoxList ID="rblSiNo1" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:CheckBoxList>
    <asp:Label ID="lblInfluyoValorTransaccion" Text="<%$ Resources:SupplyTrack, InfluyoValorTransaccion %>" runat="server" />
    <asp:CheckBoxList ID="rblSiNo2" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:CheckBoxList>
    <table><tr id="c1" runat="server"><td></td></tr></table>
    <asp:Label ID="lblC" runat="server" />
    <asp:Label ID="lblDatosImportador" runat="server" />
    <table><tr id="c2" runat="server"><td></td></tr></table>
    <asp:Label ID="lblNombreDenominacionSocial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameOrCompanyName %>" /> <asp:TextBox ID="txtNombreDenominacionSocial" runat="server" />
    <table><tr id="c3" runat="server"><td></td></tr></table>
    <asp:Label ID="lblNombreImportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImporterName %>" /> <asp:TextBox ID="txtNombreImportador" runat="server" />
    <asp:Label ID="lblApellidoPaternoImportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterLastName %>" /> <asp:TextBox ID="txtApellidoPaternoImportador" runat="server" />
    <table><tr id="c4" runat="server"><td></td></tr></table>
    <asp:Label ID="lblApellidoMaternoImportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterMothersLastName %>" /> <asp:TextBox ID="txtApellidoMaternoImportador" runat="server" />
    <asp:Label ID="lblRFCImportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorksheetImporterRFC %>" /> <asp:TextBox ID="txtRFCImportador" runat="server" />
    <table><tr id="c5" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDir" runat="server" />
    <asp:Label ID="lblDireccionImportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImporterAddress %>" /> <asp:TextBox ID="txtDireccionImportador" runat="server" />
    <asp:Label ID="lblNumExtImp" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumExt %>" /> <asp:TextBox ID="txtNumExtImp" runat="server" />
    <asp:Label ID="lblNumIntExp" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumInt %>" /> <asp:TextBox ID="txtNumIntImp" runat="server" />
    <asp:Label ID="lblColoniaImportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImporterNeighborhood %>" /> <asp:TextBox ID="txtColoniaImportador" runat="server" />
    <table><tr id="c6" runat="server"><td></td></tr></table>
    <asp:Label ID="lblCPImportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImporterZipCode %>" /> <asp:TextBox ID="txtCPImportador" runat="server" />
    <asp:Label ID="lblPais" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboPais_SelectedIndexChanged" />
    <table><tr id="c7" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMunicipioDelegacionImportador" runat="server" />
    <asp:UpdatePanel ID="updCities" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:DropDownList ID="cboCiudad" runat="server" />
    <asp:Label ID="lblEntidadFederativaImportador" runat="server" />
    <asp:UpdatePanel ID="updStates" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="cboEstado" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboEstado_SelectedIndexChanged" />
    <table><tr id="c8" runat="server"><td></td></tr></table>
    <asp:Label ID="lblTelefonoImportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImporterPhone %>" /> <asp:TextBox ID="txtTelefonoImportador" runat="server" />
    <asp:Label ID="lblCorreoImportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImporterEmail %>" /> <asp:TextBox ID="txtCorreoImportador" runat="server" />
    <table><tr id="d1" runat="server"><td></td></tr></table>
    <asp:Label ID="lblAgenteApoderadoAduanal" runat="server" />
    <table><tr id="d2" runat="server"><td></td></tr></table>
    <asp:Label ID="lbNombreAgenteAduanal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBrokerName %>" /> <asp:TextBox ID="txtNombreAgenteAduanal" runat="server" />
    <asp:Label ID="lblApellidoPaternoAA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBrokerPaternalLastName %>" /> <asp:TextBox ID="txtApellidoPaternoAA" runat="server" />
    <asp:Label ID="lblApellidoMaternoAA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBrokerMaternalLastName %>" /> <asp:TextBox ID="txtApellidoMaternoAA" runat="server" />
    <asp:Label ID="lblPatenteAgenteAduanal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBrokerPatent %>" /> <asp:TextBox ID="txtPatenteAgenteAduanal" runat="server" />
    <table><tr id="e1" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDatosFactura" runat="server" />
    <table><tr id="e2" runat="server"><td></td></tr></table>
    <asp:Button ID="btnVerFactura" Text="<%$ Resources:SupplyTrack, SeeInvoice %>" runat="server" />
    <asp:Label ID="lblMetodoValoracion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValorationMethod %>" /> <asp:CheckBoxList ID="rblMetodoValoracion" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, UnMetodoValoracion %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, MasDeUnMetodoValoracion %>" /></asp:CheckBoxList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AppliedValuationMethod %>" /> <asp:CheckBox ID="cblMetodoValoracionAplicado1" runat="server" />
    <asp:TextBox ID="txtMetodoValoracionAplicado1" runat="server" />
    <asp:CheckBox ID="cblMetodoValoracionAplicado2" runat="server" />
    <asp:TextBox ID="txtMetodoValoracionAplicado2" runat="server" />
    <asp:CheckBox ID="cblMetodoValoracionAplicado3" runat="server" />
    <asp:TextBox ID="txtMetodoValoracionAplicado3" runat="server" />
    <asp:CheckBox ID="cblMetodoValoracionAplicado4" runat="server" />
    <asp:TextBox ID="txtMetodoValoracionAplicado4" runat="server" />
    <asp:CheckBox ID="cblMetodoValoracionAplicado5" runat="server" />
    <asp:TextBox ID="txtMetodoValoracionAplicado5" runat="server" />
    <asp:CheckBox ID="cblMetodoValoracionAplicado6" runat="server" />
    <asp:TextBox ID="txtMetodoValoracionAplicado6" runat="server" />
    <asp:Label ID="lblAnexos" runat="server" />
    <asp:UpdatePanel ID="udpAnexaDocumentacion" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AttachesDocumentation %>" /> <asp:CheckBox ID="chkAnexaDocumentacion" runat="server" AutoPostBack="true" OnCheckedChanged="chkAnexaDocumentacion_OnCheckedChanged" />
    <asp:Label ID="lblNumeroHojasAnexas" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberOfAttachedSheets %>" /> <asp:TextBox ID="txtNumeroHojasAnexas" runat="server" />
    <table id="tblValorTransaccionMercancias" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblValorTransaccionMercancias" runat="server" />
    <div id="divValorTransaccionMercancias" runat="server"></div>
    <table><tr id="ValorTransaccionMercancias1" runat="server"><td></td></tr></table>
    <asp:Label ID="lblPrecioPagado" runat="server" />
    <table><tr id="ValorTransaccionMercancias2" runat="server"><td></td></tr></table>
    <asp:Button ID="btnVerTotales" Text="<%$ Resources:SupplyTrack, SeeTotals %>" runat="server" />
    <asp:Label ID="lblInformacionArt66" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InformacionArt66 %>" /> <asp:CheckBoxList ID="cblInformacionArt66" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, PrecioPrevistoFactura %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, PrecioOtrosDocumentos %>" /><asp:ListItem Value="3" Text="<%$ Resources:SupplyTrack, ExistenConceptosArt66 %>" /><asp:ListItem Value="4" Text="<%$ Resources:SupplyTrack, ConceptosArticulo66FacturaComercial %>" /></asp:CheckBoxList>
    <asp:Label ID="lblAnexarDocManifestacionValor" runat="server" />
    <asp:Label ID="lblNumerarAnexos" Text="<%$ Resources:SupplyTrack, NumerarAnexosYRelacionarlos %>" runat="server" />
    <asp:Label ID="lblConceptosPrevistosArt66" Text="<%$ Resources:SupplyTrack, ConceptosPrevistosArt66 %>" runat="server" />
    <asp:TextBox ID="txtNumerarAnexosYRelacionarlos1Art66" runat="server" />
    <asp:TextBox ID="txtConceptosPrevistosArticulo66_1" runat="server" />
    <asp:TextBox ID="txtNumerarAnexosYRelacionarlos2Art66" runat="server" />
    <asp:TextBox ID="txtConceptosPrevistosArticulo66_2" runat="server" />
    <asp:TextBox ID="txtNumerarAnexosYRelacionarlos3Art66" runat="server" />
    <asp:TextBox ID="txtConceptosPrevistosArticulo66_3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NoAnexarDocumentacionArt66 %>" /> <asp:CheckBox ID="chkNoAnexarDocumentacionArt66" runat="server" />
    <asp:Label ID="lblNoAnexarDocumentacionArt66No" Text="<%$ Resources:SupplyTrack, Number %>" runat="server" />
    <asp:Label ID="lblNoAnexarDocumentacionArt66Mercancia" Text="<%$ Resources:SupplyTrack, Merchandise %>" runat="server" />
    <asp:Label ID="lblNoAnexarDocumentacionArt66FacturaDocumentosComerciales" Text="<%$ Resources:SupplyTrack, FacturaDocumentosComerciales %>" runat="server" />
    <asp:Label ID="lblNoAnexarDocumentacionArt66ImporteMonedaFacturacion" Text="<%$ Resources:SupplyTrack, AmountAndCurrency %>" runat="server" />
    <asp:Label ID="lblNoAnexarDocumentacionArt66ConceptoCargo" Text="<%$ Resources:SupplyTrack, ChargeConcept %>" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66No1" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66Mercancia1" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales1" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion1" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66ConceptoCargo1" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66No2" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66Mercancia2" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales2" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion2" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66ConceptoCargo2" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66No3" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66Mercancia3" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66FacturaDocumentosComerciales3" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66ImporteMonedaFacturacion3" runat="server" />
    <asp:TextBox ID="txtNoAnexarDocumentacionArt66ConceptoCargo3" runat="server" />
    <asp:Label ID="lblInformacionArt65" runat="server" />
    <asp:Label ID="lblPrecioPagadoComprendeImporteConceptosArt65" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PrecioPagadoComprendeImporteConceptosArt65 %>" /> <asp:CheckBoxList ID="rblPrecioPagadoComprendeImporteConceptosArt65" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:CheckBoxList>
    <asp:Label ID="lblAcompanarFacturasOtrosDocumentosManifestacionValor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoicesOrOtherDocumentsAccompanyTheValueManifest %>" /> <asp:CheckBoxList ID="rblAcompanarFacturasOtrosDocumentosManifestacionValor" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:CheckBoxList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SiAnexaDocumentacionArt65 %>" /> <asp:CheckBox ID="chkSiAnexaDocumentacionArt65" runat="server" AutoPostBack="true" OnCheckedChanged="chkSiAnexaDocumentacionArt65_OnCheckedChanged" />
    <asp:Label ID="lblSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos" Text="<%$ Resources:SupplyTrack, NumerarAnexosYRelacionarlos %>" runat="server" />
    <asp:Label ID="lblSiAnexaDocumentacionArt65ConceptosPrevistosArt65" Text="<%$ Resources:SupplyTrack, ConceptosPrevistosArt65 %>" runat="server" />
    <asp:TextBox ID="txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1" runat="server" />
    <asp:TextBox ID="txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_1" runat="server" />
    <asp:TextBox ID="txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2" runat="server" />
    <asp:TextBox ID="txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_2" runat="server" />
    <asp:TextBox ID="txtSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3" runat="server" />
    <asp:TextBox ID="txtSiAnexaDocumentacionArt65ConceptosPrevistosArt65_3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NoAnexaDocumentacionArt65 %>" /> <asp:CheckBox ID="chkNoAnexaDocumentacionArt65" runat="server" AutoPostBack="true" OnCheckedChanged="chkNoAnexaDocumentacionArt65_OnCheckedChanged" />
    <asp:Label ID="lblNoAnexaDocumentacionArt65No" Text="<%$ Resources:SupplyTrack, Number %>" runat="server" />
    <asp:Label ID="lblNoAnexaDocumentacionArt65Mercancia" Text="<%$ Resources:SupplyTrack, Merchandise %>" runat="server" />
    <asp:Label ID="lblNoAnexaDocumentacionArt65Factura" Text="<%$ Resources:SupplyTrack, Invoice %>" runat="server" />
    <asp:Label ID="lblNoAnexaDocumentacionArt65ImporteMoneda" Text="<%$ Resources:SupplyTrack, AmountAndCurrency %>" runat="server" />
    <asp:Label ID="lblNoAnexaDocumentacionArt65ConceptoCargo" Text="<%$ Resources:SupplyTrack, ChargeConcept %>" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65No1" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65Mercancia1" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65Factura1" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65ImporteMoneda1" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65ConceptoCargo1" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65No2" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65Mercancia2" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65Factura2" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65ImporteMoneda2" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65ConceptoCargo2" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65No3" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65Mercancia3" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65Factura3" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65ImporteMoneda3" runat="server" />
    <asp:TextBox ID="txtNoAnexaDocumentacionArt65ConceptoCargo3" runat="server" />
    <table id="tblOtrosMetodos" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblOtrosMetodos" runat="server" />
    <div id="divOtrosMetodos" runat="server"></div>
    <asp:Label ID="lblBaseGravableCompraventaExportacionTerritorioNacional" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaxableBaseBySaleForExportToNationalTerritory %>" /> <asp:CheckBoxList ID="rblBaseGravableCompraventaExportacionTerritorioNacional" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:CheckBoxList>
    <asp:Label ID="lblArt67y71" runat="server" />
    <asp:Label ID="lblNumerarAnexosYRelacionarlosArt67y71" runat="server" />
    <asp:Label ID="lblMercanciasArt67y71" runat="server" />
    <asp:Label ID="lblValorDeterminadoArt67y71" runat="server" />
    <asp:Label ID="lblMetodoValorArt67y71" runat="server" />
    <asp:Label ID="lblMotivoArt67y71" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumerarAnexosYRelacionarlosArt67y71 %>" /> <asp:TextBox ID="txtNumerarAnexosYRelacionarlosArt67y71" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MercanciasArt67y71 %>" /> <asp:TextBox ID="txtMercanciasArt67y71" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValorDeterminadoArt67y71 %>" /> <asp:TextBox ID="txtValorDeterminadoArt67y71" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MetodoValorArt67y71 %>" /> <asp:TextBox ID="txtMetodoValorArt67y71" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MotivoArt67y71 %>" /> <asp:TextBox ID="txtMotivoArt67y71" runat="server" />
    <asp:Label ID="lblDocumentosValorAduana" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsValueDocuments %>" /> <asp:CheckBoxList ID="rblDocumentosValorAduana" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:CheckBoxList>
    <asp:Label ID="lblNoDesignadoDocumentoAnexado" runat="server" />
    <asp:Label ID="lblMercanciaRelaciona" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberGivenToTheAttachedDocument %>" /> <asp:TextBox ID="txtNoDesignadoDocumentoAnexado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MerchandiseItRelatesTo %>" /> <asp:TextBox ID="txtMercanciaRelaciona" runat="server" />
    <table id="tblImportacionTemporal" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblImportacionTemporal" runat="server" />
    <div id="divImportacionTemporal" runat="server"></div>
    <asp:Label ID="lblValorDeterminadoProvisional" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValueDeterminedProvisionally %>" /> <asp:CheckBoxList ID="rblValorDeterminadoProvisional" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:CheckBoxList>
    <asp:Label ID="lblAnexaDocumentacionConstaValorMercancia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentationStatingTheMerchandiseValueIsAttached %>" /> <asp:CheckBoxList ID="rblAnexaDocumentacionConstaValorMercancia" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:CheckBoxList>
    <asp:Label ID="lblTipoMercancia" runat="server" Text="<%$ Resources:SupplyTrack, MerchandiseType %>" />
    <asp:Label ID="lblValorProvisional" runat="server" Text="<%$ Resources:SupplyTrack, ProvisionalValue %>" />
    <asp:TextBox ID="txtTipoMercancia1" runat="server" />
    <asp:TextBox ID="txtValorProvisional1" runat="server" />
    <asp:TextBox ID="txtTipoMercancia2" runat="server" />
    <asp:TextBox ID="txtValorProvisional2" runat="server" />
    <asp:TextBox ID="txtTipoMercancia3" runat="server" />
    <asp:TextBox ID="txtValorProvisional3" runat="server" />
    <table id="tblPeriocidadManifestacion" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblPeriocidadManifestacion" runat="server" />
    <div id="divPeriocidadManifestacion" runat="server"></div>
    <asp:Label ID="lblPorOperacionPeriodo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ByOperationOrByPeriod %>" /> <asp:CheckBoxList ID="rblPorOperacionPeriodo" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, PorOperacion %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, PorPeriodoSeisMeses %>" /></asp:CheckBoxList>
    <asp:Label ID="lblRepresentanteLegalRFC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegalRepresentativeRFC %>" /> <asp:TextBox ID="txtRepresentanteLegalRFC" runat="server" />
    <asp:Label ID="lblRepresentanteLegalFecha" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtFecha" runat="server" />
    <asp:HiddenField ID="hdfRepresentanteLegalFecha" runat="server" />
    <dramcale:Calendar ID="calFecha" runat="server" DatePickerMode="true" TextBoxId="txtFecha" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" OnDateChanged="calFecha_OnDateChanged" />
    <ajax:MaskedEditExtender ID="meeFecha" runat="server" TargetControlID="txtFecha" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegalRepresentativeName %>" /> <asp:TextBox ID="txtRepresentanteLegalNombre" runat="server" />
    <asp:Label ID="lblRepresentanteLegalNombre" runat="server" />
    <asp:Button ID="btnAceptar" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnAceptar_OnClick" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UdpGrdManifestaciones" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <div id="divManifestaciones" runat="server"></div>
    <obougrid:Grid ID="GrdManifestaciones" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="GrdManifestaciones_Select">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdManifestacionValorXPeriodo" />
        <obougrid:Column DataField="FechaInicial" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" />
        <obougrid:Column DataField="FechaFinal" HeaderText="<%$ Resources:SupplyTrack, FinalDate %>" />
        <obougrid:Column DataField="Regimen" HeaderText="<%$ Resources:SupplyTrack, Regimen %>" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Supplier %>" DataField="ProveedorRazonSocial" />
      </Columns>
    </obougrid:Grid>
    </ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnBuscar" EventName="Click" /></Triggers></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgConfirmChanges" runat="server" />
    <asp:Button ID="btnCancelValueManifest" Text="<%$ Resources:SupplyTrack, CancelValueManifest %>" runat="server" OnClick="btnCancelValueManifest_OnClick" />
    <asp:Button ID="btnAcceptValueManifest" Text="<%$ Resources:SupplyTrack, AcceptValueManifest %>" runat="server" OnClick="btnAcceptValueManifest_OnClick" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
