<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_EditarProveedorCompradorDestinatario" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_EditarProveedorCompradorDestinatario (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="SendNow" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:UpdatePanel ID="udpProveedorComprador" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdfIdProveedorComprador" runat="server" />
    <asp:Label ID="lblRazonSocialProveedorComprador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierOrBuyerCompanyName %>" /> <asp:TextBox ID="txtRazonSocialProveedorComprador" runat="server" />
    <asp:RequiredFieldValidator ID="crvRazonSocialPC" runat="server" ValidationGroup="ProveedorComprador" ControlToValidate="txtRazonSocialProveedorComprador" Text="*" />
    <asp:Label ID="lblRFCProveedorComprador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierOrBuyerRFC %>" /> <asp:TextBox ID="txtRFCProveedorComprador" runat="server" />
    <asp:RequiredFieldValidator ID="cvrRFCPC" runat="server" ValidationGroup="ProveedorComprador" ControlToValidate="txtRFCProveedorComprador" Text="*" />
    <asp:Label ID="lblDireccionProveedorComprador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address %>" /> <asp:TextBox ID="txtDireccionProveedorComprador" runat="server" />
    <asp:RequiredFieldValidator ID="cvrDireccionPC" runat="server" ValidationGroup="ProveedorComprador" ControlToValidate="txtDireccionProveedorComprador" Text="*" />
    <asp:Label ID="lblIntNumProveedor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierInteriorNumber %>" /> <asp:TextBox ID="txtIntNumProveedor" runat="server" />
    <asp:Label ID="lblExtNumProveedor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierExteriorNumber %>" /> <asp:TextBox ID="txtExtNumProveedor" runat="server" />
    <asp:Label ID="lblColoniaProveedor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Neighborhood %>" /> <asp:TextBox ID="txtColoniaProveedor" runat="server" />
    <asp:Label ID="lblPaisProveedor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierCountry %>" /> <asp:DropDownList ID="ddlPaisProveedor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPaisProveedor_SelectedIndexChanged" />
    <asp:CompareValidator ID="cvrPaisPC" runat="server" ValidationGroup="ProveedorComprador" ControlToValidate="ddlPaisProveedor" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblEstadoProveedor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierState %>" /> <asp:DropDownList ID="ddlEstadoProveedor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlEstadoProveedor_SelectedIndexChanged" />
    <asp:Label ID="lblCiudadProveedor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CiudadProveedor %>" /> <asp:DropDownList ID="ddlCiudadProveedor" runat="server" />
    <asp:Label ID="lblCpProveedor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierZipCode %>" /> <asp:TextBox ID="txtCpProveedor" runat="server" />
    <asp:Label ID="lblVinculacionProveedorComprador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierAndBuyerRelated %>" /> <asp:CheckBox ID="chkVinculacionProveedorComprador" runat="server" />
    <asp:Button ID="btnApplyProveedorComprador" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="ProveedorComprador" OnClick="btnApplyProveedorComprador_OnClick" />
    <obougrid:Grid ID="grdProveedorComprador" runat="server" AutoGenerateColumns="false" OnDeleteCommand="grdProveedorComprador_Delete" AutoPostBackOnSelect="true" OnSelect="grdProveedorComprador_Select">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdPrepedimentoProveedorComprador" />
        <obougrid:Column DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
        <obougrid:Column DataField="TaxId" HeaderText="<%$ Resources:SupplyTrack, TaxId %>" />
        <obougrid:Column DataField="Direccion" HeaderText="<%$ Resources:SupplyTrack, Address %>" />
        <obougrid:Column DataField="ExtNumber" HeaderText="<%$ Resources:SupplyTrack, ExteriorNumber %>" />
        <obougrid:Column DataField="IntNumber" HeaderText="<%$ Resources:SupplyTrack, InteriorNumber %>" />
        <obougrid:Column DataField="Neighborhood" HeaderText="<%$ Resources:SupplyTrack, Neighborhood %>" />
        <obougrid:Column DataField="CP" HeaderText="<%$ Resources:SupplyTrack, CP %>" />
        <obougrid:Column DataField="VinculacionText" HeaderText="<%$ Resources:SupplyTrack, Relationship %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="IdPrepedimentoProveedorComprador" runat="server" />
    <obougrid:GridTemplate ID="EliminarProveedorComprador" runat="server" />
    <table><tr id="trDestinatario" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDestinatario" runat="server" />
    <asp:UpdatePanel ID="udpDestinatario" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdfIdPrepedimentoDatosDestinatario" runat="server" />
    <asp:Label ID="lblRazonSocialDestinatario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientCompanyName %>" /> <asp:TextBox ID="txtRazonSocialDestinatario" runat="server" />
    <asp:RequiredFieldValidator ID="cvrRazonSocialD" runat="server" ValidationGroup="Destinatario" ControlToValidate="txtRazonSocialDestinatario" Text="*" />
    <asp:Label ID="lblRFCDestinatario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RFCDestinatario %>" /> <asp:TextBox ID="txtRFCDestinatario" runat="server" />
    <asp:RequiredFieldValidator ID="cvrRFCD" runat="server" ValidationGroup="Destinatario" ControlToValidate="txtRFCDestinatario" Text="*" />
    <asp:Label ID="lblDireccionDesinatario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address %>" /> <asp:TextBox ID="txtDireccionDesinatario" runat="server" />
    <asp:RequiredFieldValidator ID="cvrDireccionD" runat="server" ValidationGroup="Destinatario" ControlToValidate="txtDireccionDesinatario" Text="*" />
    <asp:Label ID="lblIntNumDestinatario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientInteriorNumber %>" /> <asp:TextBox ID="txtIntNumDestinatario" runat="server" />
    <asp:Label ID="lblExtNumDestinatario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientExteriorNumber %>" /> <asp:TextBox ID="txtExtNumDestinatario" runat="server" />
    <asp:Label ID="lblColoniaDestinatario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientNeighborhood %>" /> <asp:TextBox ID="txtColoniaDestinatario" runat="server" />
    <asp:Label ID="lblPaisDestinatario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientCountry %>" /> <asp:DropDownList ID="ddlPaisDestinatario" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPaisDestinatario_SelectedIndexChanged" />
    <asp:CompareValidator ID="cvrPaisD" runat="server" ValidationGroup="Destinatario" ControlToValidate="ddlPaisDestinatario" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblEstadoDestinatario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientState %>" /> <asp:DropDownList ID="ddlEstadoDestinatario" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlEstadoDestinatario_SelectedIndexChanged" />
    <asp:CompareValidator ID="cvrEstadoD" runat="server" ValidationGroup="Destinatario" ControlToValidate="ddlEstadoDestinatario" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblCiudadDestinatario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientCity %>" /> <asp:DropDownList ID="ddlCiudadDestinatario" runat="server" />
    <asp:CompareValidator ID="cvrCiudadD" runat="server" ValidationGroup="Destinatario" ControlToValidate="ddlCiudadDestinatario" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblCPDesinatario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ZipCode %>" /> <asp:TextBox ID="txtCPDesinatario" runat="server" />
    <asp:Button ID="btnApplyDestinatario" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="Destinatario" OnClick="btnApplyDestinatario_OnClick" />
    <obougrid:Grid ID="grdDestinatario" runat="server" AutoGenerateColumns="false" OnDeleteCommand="grdDestinatario_Delete" AutoPostBackOnSelect="true" OnSelect="grdDestinatario_Select">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdPrepedimentoDatosDestinatario" />
        <obougrid:Column DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
        <obougrid:Column DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
        <obougrid:Column DataField="Direccion" HeaderText="<%$ Resources:SupplyTrack, Address %>" />
        <obougrid:Column DataField="ExtNumber" HeaderText="<%$ Resources:SupplyTrack, ExteriorNumber %>" />
        <obougrid:Column DataField="IntNumber" HeaderText="<%$ Resources:SupplyTrack, InteriorNumber %>" />
        <obougrid:Column DataField="Neighborhood" HeaderText="<%$ Resources:SupplyTrack, Neighborhood %>" />
        <obougrid:Column DataField="CP" HeaderText="<%$ Resources:SupplyTrack, CP %>" />
        <obougrid:Column DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="IdPrepedimentoDatosDestinatario" runat="server" />
    <obougrid:GridTemplate ID="EliminarDestinatario" runat="server" />
    <ajax:ModalPopupExtender ID="MP" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
