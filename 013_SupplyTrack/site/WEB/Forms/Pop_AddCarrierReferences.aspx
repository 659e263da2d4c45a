<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddCarrierReferences" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_AddCarrierReferences (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpAddCarrierDoc" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMsgError" runat="server" />
    <asp:Label ID="lblTypeCarries" runat="server" />
    <asp:TextBox ID="txtCarrierNumbers" runat="server" />
    <input type="button" id="btnAddCarrierNumbersToGrid" runat="server" />
    <asp:Label ID="lblCarrierType" runat="server" />
    <webc:DropDownListEx ID="cmbCarrierType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbCarrierType_IndexChanged" />
    <obougrid:Grid ID="grdCarrierDoc" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="Guia1" HeaderText="<%$ Resources:SupplyTrack, WayBillNumber %>" />
        <obougrid:Column DataField="FechaSalida" HeaderText="<%$ Resources:SupplyTrack, DepartureDate %>" />
        <obougrid:Column DataField="ProveedorTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportSupplier %>" />
        <obougrid:Column DataField="TipoTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
        <obougrid:Column DataField="TotalCollect" HeaderText="<%$ Resources:SupplyTrack, TotalCollect %>" />
        <obougrid:Column DataField="TotalPrepaid" HeaderText="<%$ Resources:SupplyTrack, TotalPrepaid %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="DateTemplate" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
