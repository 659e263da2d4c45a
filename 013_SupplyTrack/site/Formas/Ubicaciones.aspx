<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.Ubicaciones" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Ubicaciones (module 21). The storage locations and taxes links are template columns of a HyperLink: Mono's
     HyperLinkColumn puts no link in a selected row, whose text ItemDataBound sets. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="updData" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="workdiv1" runat="server"></div>
    <div id="lblIndicacion" runat="server"></div>
    <asp:Label ID="lblMensaje" runat="server" />
    <asp:Label ID="lblTipoEntidad" runat="server" />
    <asp:Label ID="lblRazonSocial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LocationType %>" /> <asp:DropDownList ID="cboTipoUbicacion" runat="server" />
    <asp:CompareValidator ID="compTipoUbicacion" runat="server" ControlToValidate="cboTipoUbicacion" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Number %>" /> <asp:TextBox ID="txtNumero" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtDomicilio" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Consecutive %>" /> <asp:CheckBox ID="chkConsecutivo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address %>" /> <asp:TextBox ID="txtDomicilio" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Street %>" /> <asp:TextBox ID="txtStreet" runat="server" />
    <asp:RequiredFieldValidator ID="rfvStreet" runat="server" ControlToValidate="txtStreet" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExteriorNumber %>" /> <asp:TextBox ID="txtNumExt" runat="server" />
    <asp:RequiredFieldValidator ID="rfvNumExt" runat="server" ControlToValidate="txtNumExt" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InteriorNumber %>" /> <asp:TextBox ID="txtNumInt" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Neighborhood %>" /> <asp:TextBox ID="txtNeighbord" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboPais_SelectedIndexChanged" />
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="cboPais" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:UpdatePanel ID="updStates" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:TextBox ID="txtEstado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="cboEstado" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboEstado_SelectedIndexChanged" />
    <asp:RequiredFieldValidator ID="reqEstado" runat="server" ControlToValidate="txtEstado" Text="*" />
    <asp:UpdatePanel ID="updCities" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:DropDownList ID="cboCiudad" runat="server" />
    <asp:CompareValidator ID="compCiudad" runat="server" ControlToValidate="cboCiudad" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CP %>" /> <asp:TextBox ID="txtCP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Aduana %>" /> <asp:DropDownList ID="cboAduana" runat="server" />
    <webc:DropDownListEx ID="ddlTimeZone" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CanReceive %>" /> <asp:CheckBox ID="chkCanReceive" runat="server" AutoPostBack="true" OnCheckedChanged="chkCanReceive_CheckedChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, National %>" /> <asp:CheckBox ID="chkNacional" runat="server" />
    <table><tr id="trActivateYMS" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActivateYMS %>" /> <asp:CheckBox ID="chkActivateYMS" runat="server" />
    <div id="timelimit"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TimeLimit %>" /> <asp:TextBox ID="txtTimeLimit" runat="server" />
    <ajax:MaskedEditExtender ID="meeHour" runat="server" TargetControlID="txtTimeLimit" Mask="99:99" MaskType="Time" />
    <ajax:MaskedEditValidator ID="mevHour" runat="server" ControlToValidate="txtTimeLimit" ControlExtender="meeHour" Text="*" /></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bank %>" /> <asp:CheckBox ID="chkBank" runat="server" />
    <table><tr id="trActivateWMS" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActivateWMS %>" /> <asp:CheckBox ID="chkActivateWMS" runat="server" AutoPostBack="true" OnCheckedChanged="chkActivateWMS_CheckedChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <table><tr id="trAutomaticRelease" runat="server"><td></td></tr></table>
    <asp:Label ID="lblRecintoFiscal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BondedWarehouse %>" /> <asp:CheckBox ID="chkRecintoFiscal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutoReleaseConfirmation %>" /> <asp:CheckBox ID="chkAutoReleaseConfirmation" runat="server" />
    <table><tr id="trInspection" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Inspection %>" /> <asp:CheckBox ID="chkInspection" runat="server" AutoPostBack="true" OnCheckedChanged="chkInspection_CheckedChanged" />
    <input type="hidden" id="txtIdUbicacion" runat="server" />
    <input type="hidden" id="paisentidad" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:Button ID="btnInspection" Text="<%$ Resources:SupplyTrack, Inspection %>" runat="server" OnClick="btnInspection_Click" CausesValidation="false" />
    <asp:Button ID="btnYMS" Text="YMS" runat="server" OnClick="btnYMS_Click" />
    <asp:Button ID="btnWMS" Text="WMS" runat="server" OnClick="btnWMS_Click" />
    <asp:Button ID="btnStorehouse" Text="<%$ Resources:SupplyTrack, Storehouse %>" runat="server" OnClick="btnStorehouse_Click" />
    <asp:Button ID="btnAdministradores" Text="Administradores" runat="server" OnClick="btnAdministradores_Click" />
    <input type="button" id="btnCaseta" value="Caseta" runat="server" />
    <asp:Button ID="btnMovementNotice" Text="<%$ Resources:SupplyTrack, MovementNotice %>" runat="server" />
    <asp:Button ID="btnShipmentType" Text="<%$ Resources:SupplyTrack, ShipmentType %>" runat="server" />
    <div id="lblLinkRegreso" runat="server"></div>
    <asp:Label ID="lblMensajes1" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:UpdatePanel ID="updGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="EncabezadoGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdUbicaciones" runat="server" OnSelectedIndexChanged="grdUbicaciones_SelectedIndexChanged" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="NumeroUbicacion" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Active %>"><ItemTemplate><asp:Label ID="lblActive" runat="server" Text='<%# Eval("Activo").ToString() == "1" || Eval("Activo").ToString() == "True" %>' /><asp:Label ID="lblAutoFinalConfirmation" runat="server" Visible="false" Text='<%# Eval("AutoReleaseFinalConfirmation").ToString() == "1" || Eval("AutoReleaseFinalConfirmation").ToString() == "True" %>' /><asp:Label ID="lblNational" runat="server" Visible="false" Text='<%# Eval("Nacional").ToString() == "1" || Eval("Nacional").ToString() == "True" %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" DataField="IdUbicacion" />
            <asp:BoundColumn Visible="false" DataField="IdTipoUbicacion" />
            <asp:BoundColumn DataField="Domicilio" HeaderText="<%$ Resources:SupplyTrack, Address %>" />
            <asp:BoundColumn Visible="false" DataField="IdPais" />
            <asp:BoundColumn DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" />
            <asp:BoundColumn Visible="false" DataField="IdCiudad" />
            <asp:BoundColumn DataField="CP" HeaderText="<%$ Resources:SupplyTrack, CP %>" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" DataField="IdEstado" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" DataField="IdAduana" />
            <asp:BoundColumn DataField="YMS" HeaderText="<%$ Resources:SupplyTrack, YMSAbbreviation %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, WMS %>" DataField="WMS" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>"><ItemTemplate><asp:HyperLink runat="server" NavigateUrl='<%# "UbicacionesAlmacenamientoXUbicacion.aspx?IdUbicacion=" + Eval("IdUbicacion") %>' Text='<%# Eval("NumeroUbicacion") %>' Target="_blank" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Taxes %>"><ItemTemplate><asp:HyperLink runat="server" NavigateUrl='<%# "UbicacionesImpuestos.aspx?IdUbicacion=" + Eval("IdUbicacion") %>' Target="_blank" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="TimeLimit" HeaderText="<%$ Resources:SupplyTrack, TimeLimit %>" />
            <asp:BoundColumn DataField="Bank" HeaderText="<%$ Resources:SupplyTrack, Bank %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, CanReceive %>" DataField="CanReceive" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" DataField="IdTimeZone" />
            <asp:BoundColumn DataField="Inspection" HeaderText="<%$ Resources:SupplyTrack, Inspection %>" />
        </Columns>
    </asp:DataGrid>
    <asp:CheckBox ID="Checkbox1" runat="server" />
    <input type="text" id="txtFechaFactura" runat="server" />
    <div id="divmain" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtNombre" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AdministratorType %>" /> <asp:DropDownList ID="cboTipoAdministrador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Telephone %>" /> <asp:TextBox ID="txtTelefono" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EMail %>" /> <asp:TextBox ID="txtEmail" runat="server" />
    <asp:RequiredFieldValidator ID="reqFechaInicial" runat="server" ControlToValidate="txtFechaInicial" Visible="false" Text="*" />
    <asp:CompareValidator ID="compFechaFinal" runat="server" ControlToValidate="txtFechaFinal" Operator="DataTypeCheck" Type="Date" Text="*" />
    <table><tr><td id="tdMenu" runat="server"></td></tr></table>
    <table id="tblUbicaciones" runat="server"><tr><td></td></tr></table>
    <input type="text" id="txtFechaInicial" runat="server" />
    <input type="text" id="txtFechaFinal" runat="server" />
<script type="text/javascript">
function habilitatiempo() { document.querySelector('[id$="txtTimeLimit"]').disabled = !document.querySelector('[id$="chkActivateYMS"]').checked; }
</script>
</asp:Content>
