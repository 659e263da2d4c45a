<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddItemFromOrder" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pop_AddItemFromOrder (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpTitle" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="OrdenesCompra" runat="server" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_OnClick" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:UpdatePanel ID="udpSearchOrder" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblSearchOrderTitle" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSearchOrderTitle" runat="server" />
    <table id="tblSearchOrder" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSearchOrderFormat" runat="server" />
    <asp:TextBox ID="txtSearchOrderAutoComplete" runat="server" />
    <asp:HiddenField ID="hdfIdOrderAutoComplete" runat="server" />
    <asp:Button ID="btnSelectOrden" Text="<%$ Resources:SupplyTrack, Select %>" runat="server" OnClick="btnSelectOrden_OnClick" />
    <asp:UpdatePanel ID="udpOrderDetails" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblOrderDetailsTitle" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblOrderDetailsTitle" runat="server" />
    <table id="tblgriddetalle" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdOrderItems" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdDetaileOrderLite" />
        <obougrid:Column DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <obougrid:Column DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="CantidadOrdenada" HeaderText="<%$ Resources:SupplyTrack, OrderedQuantity %>" />
        <obougrid:Column DataField="CantidadPendiente" HeaderText="<%$ Resources:SupplyTrack, PendingQuantity %>" />
        <obougrid:Column DataField="CantidadPorFacturar" HeaderText="<%$ Resources:SupplyTrack, QuantityToInvoice %>" />
        <obougrid:Column DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
        <obougrid:Column DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
        <obougrid:Column DataField="Hazmat" HeaderText="<%$ Resources:SupplyTrack, Hazmat %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="temIdDetaileOrder" runat="server" />
    <obougrid:GridTemplate ID="temNumeroOrden" runat="server" />
    <obougrid:GridTemplate ID="temItem" runat="server" />
    <obougrid:GridTemplate ID="temNumeroParteCompania" runat="server" />
    <obougrid:GridTemplate ID="temCantidadOrdenada" runat="server" />
    <obougrid:GridTemplate ID="temCantidadPendiente" runat="server" />
    <obougrid:GridTemplate ID="temCantidadFacturar" runat="server" />
    <obougrid:GridTemplate ID="temUMC" runat="server" />
    <obougrid:GridTemplate ID="temPrecioUnitario" runat="server" />
    <obougrid:GridTemplate ID="temDescripcion" runat="server" />
    <obougrid:GridTemplate ID="temHazmat" runat="server" />
    <obougrid:GridTemplate ID="temIdParte" runat="server" />
    <obougrid:GridTemplate ID="temPeso" runat="server" />
    <obougrid:GridTemplate ID="temNeto" runat="server" />
    <obougrid:GridTemplate ID="temFechaEntrega" runat="server" />
    <obougrid:GridTemplate ID="temTipo" runat="server" />
    <obougrid:GridTemplate ID="temIdProveedor" runat="server" />
    <asp:UpdatePanel ID="udpBotones" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblsaveclose" runat="server"><tr><td></td></tr></table>
    <dramwind:Dialog ID="DlgMeasureUnitSupplier" runat="server" />
    <asp:HiddenField ID="dlgHdnItem" runat="server" />
    <asp:HiddenField ID="dlgHdnFactorBD" runat="server" />
    <asp:Label ID="dlgLabelQuantityPO" runat="server" />
    <asp:Label ID="dlgLabelUnitMeasurePO" runat="server" />
    <asp:TextBox ID="dlgTxtConvertionFactor" runat="server" />
    UMT <asp:DropDownList ID="cmbUMT" runat="server" />
    <asp:Label ID="dlglblMessage" runat="server" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
