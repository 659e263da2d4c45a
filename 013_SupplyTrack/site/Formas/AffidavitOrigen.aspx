<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.AffidavitOrigen" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.WEB.Controls" Assembly="SupplyTrack" %>
<%-- AffidavitOrigen (module 23): an affidavit of origin of a supplier (reference, validity, notes), its parts with their
     countries of origin (added from ConsultaPorParteFacturasAffidavit, which the detail footer's part or invoice search
     opens through the ShowPartsXPart postback) and its history. --%>
<!DOCTYPE html>
<html>
<head id="HeadOriginCertif" runat="server"><title>SupplyTrack</title></head>
<body>
<form id="CertificadOrigen" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="Encabezado" runat="server"></div>
    <input type="hidden" id="txtCatalogo" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <div id="h1TypeOfDocument" runat="server"></div>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <input type="button" id="btnImprimir" value="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" />
    <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnSendNotification_Click" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
    <asp:Label ID="lblHistorial" runat="server" />
    <input type="text" id="txtReferencia" runat="server" />
    <asp:RequiredFieldValidator ID="reqReferencia" runat="server" ControlToValidate="txtReferencia" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Validity %>" /> <asp:CheckBox ID="chkVigencia" runat="server" AutoPostBack="true" OnCheckedChanged="chkVigencia_CheckedChanged" />
    <input type="hidden" id="txtIdAffidavitOrigen" runat="server" />
    <input type="hidden" id="txtNuevo" runat="server" />
    <input type="hidden" id="txtAffidavitVigencia" runat="server" />
    <input type="hidden" id="txtExportador" runat="server" />
    <input type="hidden" id="txtEnumAffidavit" runat="server" />
    <table><tr id="trFechas" runat="server"><td></td></tr></table>
    <asp:Label ID="lblFechaInicial" runat="server" />
    <asp:TextBox ID="txtFechaIni" runat="server" />
    <dramcale:Calendar ID="cldInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtFechaIni" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtFechaIni" />
    <asp:RequiredFieldValidator ID="reqFechaIni" runat="server" ControlToValidate="txtFechaIni" />
    <asp:Label ID="lblFechaFinal" runat="server" />
    <asp:TextBox ID="txtFechaFin" runat="server" />
    <dramcale:Calendar ID="cldFinalDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeFinalDate" runat="server" TargetControlID="txtFechaFin" Mask="99/99/9999" MaskType="Date" />
    <asp:CustomValidator ID="FinalDateValidator" runat="server" />
    <ajax:MaskedEditValidator ID="mevFinalDate" runat="server" ControlExtender="meeFinalDate" ControlToValidate="txtFechaFin" />
    <asp:RequiredFieldValidator ID="reqFechaFin" runat="server" ControlToValidate="txtFechaFin" />
    <input type="text" id="txtEntidad" runat="server" />
    <asp:Button ID="btnDetalleProveedor" Text="<%$ Resources:SupplyTrack, SupplierDetail %>" runat="server" OnClick="btnDetalleProveedor_Click" />
    <asp:Button ID="lnkProveedores" Text="<%$ Resources:SupplyTrack, Suppliers %>" runat="server" OnClick="lnkProveedores_Click" />
    <asp:RequiredFieldValidator ID="reqEntidad" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEntidad" />
    <input type="hidden" id="txtIdEntidad" runat="server" />
    <div id="lblSupplierName" runat="server"></div>
    <textarea id="txtObserv" runat="server"></textarea>
    <input type="button" id="btnObserv" value="<%$ Resources:SupplyTrack, Observations %>" runat="server" />
    <asp:Label ID="lblRazonSocialExportador" runat="server" />
    <asp:Label ID="lblRFCExportador" runat="server" />
    <asp:Label ID="lblDomicilioExportador" runat="server" />
    <asp:Label ID="lblCiudadExportador" runat="server" />
    <asp:Label ID="lblCPExportador" runat="server" />
    <asp:Label ID="lblEstadoExportador" runat="server" />
    <asp:Label ID="lblPaisExportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SignatureDate %>" /> <asp:TextBox ID="txtFechaFirma" runat="server" />
    <asp:Button ID="btnSign" Text="<%$ Resources:SupplyTrack, Sign %>" runat="server" OnClick="btSign_click_ok" />
    <asp:Label ID="lblImagen" runat="server" />
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cusError" runat="server" />
    <asp:Label ID="lblMensajes2" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnDetalle" Text="Detalle" runat="server" OnClick="btnDetalle_Click" />
    <asp:DataGrid ID="grdCertificadOrigen" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" Text="<%$ Resources:SupplyTrack, Select %>" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdCompania" Visible="false" />
            <asp:BoundColumn DataField="IdCertificadoOrigen" Visible="false" />
            <asp:BoundColumn DataField="TipoCertificado" HeaderText="<%$ Resources:SupplyTrack, CertificateType %>" />
            <asp:BoundColumn DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
            <asp:BoundColumn DataField="Vigencia" Visible="false" />
            <asp:BoundColumn DataField="Exportador" HeaderText="<%$ Resources:SupplyTrack, Exporter %>" />
            <asp:BoundColumn DataField="PaisOperacion" HeaderText="<%$ Resources:SupplyTrack, OperationCountry %>" />
            <asp:BoundColumn DataField="Importador" HeaderText="<%$ Resources:SupplyTrack, Importer %>" />
            <asp:BoundColumn DataField="PaisImportacion" HeaderText="<%$ Resources:SupplyTrack, ImportCountry %>" />
            <asp:BoundColumn DataField="Tratado" />
            <asp:BoundColumn DataField="FechaIni" />
            <asp:BoundColumn DataField="FechaFin" HeaderText="<%$ Resources:SupplyTrack, EndDate %>" />
        </Columns>
    </asp:DataGrid>
    <div id="divDetalleAffidavit" runat="server"></div>
    <asp:Label ID="lblDetalleAffidavit" runat="server" />
    <asp:DataGrid ID="grdDetalleAffidavit" runat="server" AutoGenerateColumns="false" ShowFooter="true">
        <Columns>
            <asp:BoundColumn DataField="IdAffidavitOriginDetail" />
            <asp:TemplateColumn><ItemTemplate><%# Eval("CompanyPartNumber") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <asp:TextBox ID="txtNumParte" runat="server" /> <input type="button" runat="server" value="<%$ Resources:SupplyTrack, Search %>" onclick="__doPostBack('ShowPartsXPart', 'Part')" /></FooterTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><%# Eval("SupplierPartNumber") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <asp:TextBox ID="txtFactura" runat="server" /> <input type="button" runat="server" value="<%$ Resources:SupplyTrack, Search %>" onclick="__doPostBack('ShowPartsXPart', 'Invoice')" /></FooterTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="PartDescription" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" />
            <asp:BoundColumn DataField="PartDescriptionEng" HeaderText="<%$ Resources:SupplyTrack, PartDescriptionEng %>" />
            <asp:BoundColumn DataField="HTSOrigin" HeaderText="<%$ Resources:SupplyTrack, HTSOrigin %>" />
            <asp:BoundColumn DataField="HTSDestiny" HeaderText="<%$ Resources:SupplyTrack, HTSDestiny %>" />
            <asp:TemplateColumn><ItemTemplate><asp:Label ID="lblOriginCountryPrimary" runat="server" /> <asp:Label ID="lblPercentageOriginCountryPrimary" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><st:StyleStateDataGrid ID="grdLstOtrosPaises" runat="server" AutoGenerateColumns="false" ShowHeader="false"><Columns><asp:BoundColumn DataField="CountryOrigin" /><asp:BoundColumn DataField="PercentageString" /></Columns></st:StyleStateDataGrid></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnNuevoDetalle" Text="<%$ Resources:SupplyTrack, NewDetail %>" runat="server" OnClientClick="__doPostBack('ShowPartsXPart', 'Part'); return false;" />
    <asp:Button ID="btnEliminarDetalle" Text="<%$ Resources:SupplyTrack, DeleteDetail %>" runat="server" OnClick="btnEliminarDetalle_Click" />
    <asp:Button ID="btnVerTodos" Text="<%$ Resources:SupplyTrack, ViewAll %>" runat="server" />
    <asp:Button ID="btnCerrarDetalle" Text="<%$ Resources:SupplyTrack, CloseDetail %>" runat="server" OnClick="btnCerrarDetalle_Click" />
    <input type="hidden" id="txtDesplegar" runat="server" />
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <table><tr id="trExpander" runat="server"><td></td></tr></table>
    <div id="lblTipoEntidadE" runat="server"></div>
    <asp:Label ID="lblExpandableContainer" runat="server" />
    <table><tr id="trGrd" runat="server"><td></td></tr></table>
    <obougrid:Grid ID="grdHistory" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdHistory_Select" OnRowDataBound="grdHistory_OnRowDataBound">
        <Columns>
            <obougrid:Column DataField="IdAffidavitOrigin" Visible="false" />
            <obougrid:Column DataField="StartDate" HeaderText="<%$ Resources:SupplyTrack, StartDate %>" />
            <obougrid:Column DataField="EndDate" HeaderText="<%$ Resources:SupplyTrack, EndDate %>" />
            <obougrid:Column DataField="SignDate" />
            <obougrid:Column DataField="CreationDate" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" />
            <obougrid:Column DataField="IdAffidavitValid" Visible="false" />
        </Columns>
    </obougrid:Grid>
    <asp:CompareValidator ID="compFechaInicial" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaIni" Operator="DataTypeCheck" Type="Date" />
    <asp:CompareValidator ID="comFechas" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaFin" ControlToCompare="txtFechaIni" Operator="GreaterThanEqual" Type="Date" />
    <asp:CompareValidator ID="compFechaFirma" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaFirma" Operator="DataTypeCheck" Type="Date" />
    <input type="button" id="btnFechaIni" value="<%$ Resources:SupplyTrack, StartDate %>" runat="server" />
    <input type="button" id="btnFechaFin" value="<%$ Resources:SupplyTrack, EndDate %>" runat="server" />
    <input type="button" id="btnfechafirma" value="<%$ Resources:SupplyTrack, SignatureDate %>" runat="server" />
    <img id="imgFechaInicial" runat="server" alt="" />
    <img id="imgFechaFinal" runat="server" alt="" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</form>
</body>
</html>
