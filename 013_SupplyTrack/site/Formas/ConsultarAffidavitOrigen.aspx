<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultarAffidavitOrigen" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- ConsultarAffidavitOrigen (module 23): the affidavits of origin of the company (Exp) or of a supplier (Imp) by
     reference and dates; a row opens AffidavitOrigen. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="AffidavitOrigen" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <input type="button" id="btnfechafirma" value="<%$ Resources:SupplyTrack, SignatureDate %>" runat="server" />
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <img id="imgFechaInicial" runat="server" alt="" />
    <img id="imgFechaFinal" runat="server" alt="" />
    <div id="Encabezado" runat="server"></div>
    <input type="hidden" id="txtCatalogo" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Button ID="btnCleanFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnCleanFields_Click" />
    <asp:Label ID="lblTypeAffidavit" runat="server" />
    <asp:RadioButtonList ID="rbtnTipoAffidavit" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rbtnTipoAffidavit_SelectedIndexChanged"><asp:ListItem Value="Exp" Text="<%$ Resources:SupplyTrack, Export %>" /><asp:ListItem Value="Imp" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" /></asp:RadioButtonList>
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
    <div id="divProductores" runat="server"></div>
    <asp:DataGrid ID="grdProductores" runat="server" AutoGenerateColumns="false"><Columns><asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkSeleccionado" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" /><asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" /></Columns></asp:DataGrid>
    <input type="text" id="txtEntidad" runat="server" />
    <asp:Button ID="btnDetalleProveedor" Text="<%$ Resources:SupplyTrack, SupplierDetail %>" runat="server" OnClick="btnDetalleProveedor_Click" />
    <asp:Button ID="lnkProveedores" Text="<%$ Resources:SupplyTrack, Suppliers %>" runat="server" OnClick="lnkProveedores_Click" />
    <asp:RequiredFieldValidator ID="reqEntidad" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtEntidad" Enabled="false" />
    <asp:Label ID="lblRazonSocialExportador" runat="server" />
    <asp:Label ID="lblRFCExportador" runat="server" />
    <asp:Label ID="lblDomicilioExportador" runat="server" />
    <asp:Label ID="lblCiudadExportador" runat="server" />
    <asp:Label ID="lblCPExportador" runat="server" />
    <asp:Label ID="lblEstadoExportador" runat="server" />
    <asp:Label ID="lblPaisExportador" runat="server" />
    <input type="hidden" id="txtIdEntidad" runat="server" value="-1" />
    <div id="lblSupplierName" runat="server"></div>
    <input type="text" id="txtReferencia" runat="server" />
    <input type="hidden" id="txtIdCertificadoOrigen" runat="server" />
    <input type="hidden" id="txtNuevo" runat="server" />
    <input type="hidden" id="txtCertificadoVigencia" runat="server" />
    <input type="hidden" id="txtExportador" runat="server" />
    <input type="hidden" id="txtEnumAffidavit" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cusError" runat="server" />
    <asp:Label ID="lblMensajes2" runat="server" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblCertificadoOrigen" runat="server"><tr><td></td></tr></table>
    <table><tr id="trBodyUploadedFiles" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdAffidOrigen" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="grdAffidOrigen_OnPageIndexChanging">
        <Columns>
            <asp:BoundField DataField="IdAffidavitOrigin" Visible="false" />
            <asp:HyperLinkField DataNavigateUrlFields="IdAffidavitOrigin" DataNavigateUrlFormatString="AffidavitOrigen.aspx?IdAffidavitOrigen={0}" DataTextField="IdAffidavitOrigin" />
            <asp:BoundField DataField="Reference" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
            <asp:BoundField DataField="OriginEntityName" />
            <asp:BoundField DataField="StartDate" HeaderText="<%$ Resources:SupplyTrack, StartDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="EndDate" HeaderText="<%$ Resources:SupplyTrack, EndDate %>" DataFormatString="{0:d}" />
        </Columns>
    </asp:GridView>
    <div id="divDetalleCertificado" runat="server"></div>
    <asp:Label ID="lblDetalleCertificado" runat="server" />
    <asp:DataGrid ID="grdDetalleCertificado" runat="server" AutoGenerateColumns="false" ShowFooter="true">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><%# Eval("Factura") %></ItemTemplate><FooterTemplate><asp:TextBox ID="txtFactura" runat="server" /></FooterTemplate></asp:TemplateColumn>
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
    <asp:Button ID="btnEliminarDetalle" runat="server" OnClick="btnEliminarDetalle_Click" />
    <asp:Button ID="btnVerTodos" runat="server" />
    <asp:Button ID="btnCerrarDetalle" runat="server" OnClick="btnCerrarDetalle_Click" />
    <div id="lblProceso" runat="server"></div>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</form>
</body>
</html>
