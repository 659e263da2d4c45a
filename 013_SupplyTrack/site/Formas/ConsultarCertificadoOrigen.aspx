<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultarCertificadoOrigen" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- ConsultarCertificadoOrigen (module 23): the certificates of origin (or affidavits written on the certificate
     form) by type, reference, dates, exporter, importer and treaty; a row opens CertificadOrigen. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="CertificadOrigen" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="Encabezado" runat="server"></div>
    <input type="hidden" id="txtCatalogo" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Button ID="btnCleanFields" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnCleanFields_Click" />
    <asp:RadioButtonList ID="rbtnTipoCertifShow" runat="server" Enabled="false" Visible="false"><asp:ListItem Value="Exp" Selected="True" /><asp:ListItem Value="Imp" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CertificateType %>" /> <asp:RadioButtonList ID="rbtnTipoCertif" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rbtnTipoCertif_SelectedIndexChanged"><asp:ListItem Value="Exp" Selected="True" /><asp:ListItem Value="Imp" /></asp:RadioButtonList>
    <input type="text" id="txtReferencia" runat="server" />
    <asp:Label ID="lblTypeOfDocument" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentType %>" /> <asp:RadioButtonList ID="rbtnTipoDocumento" runat="server"><asp:ListItem Value="Afi" /><asp:ListItem Value="Cer" Selected="True" /></asp:RadioButtonList>
    <asp:Label ID="lblFechaInicial" runat="server" />
    <asp:TextBox ID="txtInitialDate" runat="server" />
    <dramcale:Calendar ID="cldOrderDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlExtender="MaskedEditExtender2" ControlToValidate="txtInitialDate" />
    <asp:Label ID="lblFechaFinal" runat="server" />
    <asp:TextBox ID="txtFinalDate" runat="server" />
    <dramcale:Calendar ID="CalendarFinalDate" runat="server" DatePickerMode="true" TextBoxId="txtFinalDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFinalDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtFinalDate" />
    <asp:CompareValidator ID="comFechas" runat="server" ControlToValidate="txtFinalDate" ControlToCompare="txtInitialDate" Operator="GreaterThanEqual" Type="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Treaty %>" /> <asp:DropDownList ID="cmbTratados" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbTratados_SelectedIndexChanged" />
    <asp:RangeValidator ID="ranTratado" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbTratados" MinimumValue="-1" MaximumValue="999999999" Type="Integer" />
    <div id="divProductores" runat="server"></div>
    <asp:DataGrid ID="grdProductores" runat="server" AutoGenerateColumns="false"><Columns><asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkSeleccionado" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" /><asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" /><asp:BoundColumn DataField="IdEntidad" Visible="false" /></Columns></asp:DataGrid>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationCountry %>" /> <asp:DropDownList ID="cmbPaisOperacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPaisOperacion_SelectedIndexChanged" />
    <input type="button" id="btnPaisOperacion" value="<%$ Resources:SupplyTrack, OperationCountry %>" runat="server" />
    <input type="hidden" id="txtIdCertificadoOrigen" runat="server" />
    <input type="hidden" id="txtNuevo" runat="server" />
    <input type="hidden" id="txtCertificadoVigencia" runat="server" />
    <input type="hidden" id="txtExportador" runat="server" />
    <input type="hidden" id="txtEnumCertificadoOrigen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportCountry %>" /> <asp:DropDownList ID="cmbPaisImportacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPaisImportacion_SelectedIndexChanged" />
    <input type="button" id="btnPaisImportacion" value="<%$ Resources:SupplyTrack, ImportCountry %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Exporter %>" /> <asp:DropDownList ID="cmbExportador" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbExportador_SelectedIndexChanged" />
    <input type="button" id="btnExportador" value="<%$ Resources:SupplyTrack, Exporter %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Importer %>" /> <asp:DropDownList ID="cmbImportador" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbImportador_SelectedIndexChanged" />
    <input type="button" id="btnImportador" value="<%$ Resources:SupplyTrack, Importer %>" runat="server" />
    <div id="lstRZExport" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Producers %>" /> <asp:DropDownList ID="DropDownListProductores" runat="server" />
    <input type="button" id="btnProductores" value="<%$ Resources:SupplyTrack, Producers %>" runat="server" />
    <asp:CustomValidator ID="custProductores" runat="server" />
    <div id="lstRZImport" runat="server"></div>
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cusError" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <asp:Label ID="lblMensajes2" runat="server" />
    <table id="tblCertificadoOrigen" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdCertificadOrigen" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" AllowSorting="true" OnSelectedIndexChanged="grdCertificadOrigen_SelectedIndexChanged">
        <Columns>
            <asp:ButtonColumn CommandName="Select" Text="<%$ Resources:SupplyTrack, Select %>" />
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
            <asp:BoundColumn DataField="IdPaisOperacion" Visible="false" />
            <asp:BoundColumn DataField="IdPaisImportacion" Visible="false" />
            <asp:BoundColumn DataField="culture" Visible="false" />
            <asp:BoundColumn DataField="IdExportador" Visible="false" />
            <asp:BoundColumn DataField="IdImportador" Visible="false" />
            <asp:BoundColumn DataField="IsCertificate" Visible="false" />
            <asp:BoundColumn DataField="IdTratado" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <div id="divDetalleCertificado" runat="server"></div>
    <asp:Label ID="lblDetalleCertificado" runat="server" />
    <asp:DataGrid ID="grdDetalleCertificado" runat="server" AutoGenerateColumns="false" ShowFooter="true">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><%# Eval("Factura") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <asp:TextBox ID="txtFactura" runat="server" /></FooterTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><%# Eval("PartePlanta") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <asp:TextBox ID="txtNumParte" runat="server" /></FooterTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="ParteProveedor" HeaderText="<%$ Resources:SupplyTrack, PartSupplier %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Cantidad" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
            <asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
            <asp:BoundColumn DataField="CriterioPreferencial" />
            <asp:BoundColumn DataField="Productor" HeaderText="<%$ Resources:SupplyTrack, Producer %>" />
            <asp:BoundColumn DataField="MetodoUtilizado" />
            <asp:BoundColumn DataField="PaisOrigen" HeaderText="<%$ Resources:SupplyTrack, OriginCountry %>" />
            <asp:BoundColumn DataField="OtrasInstancias" />
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdCertificadoOrigenDetalle" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnNuevoDetalle" Text="<%$ Resources:SupplyTrack, NewDetail %>" runat="server" />
    <asp:Button ID="btnEliminarDetalle" Text="<%$ Resources:SupplyTrack, DeleteDetail %>" runat="server" OnClick="btnEliminarDetalle_Click" />
    <asp:Button ID="btnVerTodos" Text="<%$ Resources:SupplyTrack, ViewAll %>" runat="server" />
    <asp:Button ID="btnCerrarDetalle" Text="<%$ Resources:SupplyTrack, CloseDetail %>" runat="server" OnClick="btnCerrarDetalle_Click" />
    <div id="lblProceso" runat="server"></div>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <input type="button" id="btnfechafirma" value="<%$ Resources:SupplyTrack, SignatureDate %>" runat="server" />
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <img id="imgFechaInicial" runat="server" alt="" />
    <img id="imgFechaFinal" runat="server" alt="" />
<script type="text/javascript">
function hideElementsAffidavit(radio) {
    var ids = ['cmbTratados', 'divProductores', 'grdProductores'];
    for (var i = 0; i < ids.length; i++) if (document.getElementById(ids[i])) document.getElementById(ids[i]).style.display = radio.value == 'Afi' ? 'none' : '';
}
</script>
</form>
</body>
</html>
