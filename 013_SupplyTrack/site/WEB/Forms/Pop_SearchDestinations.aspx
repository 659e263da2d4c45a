<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchDestinations" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_SearchDestinations (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpConsultarOrigenesDestinos" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdOriginsDestinations" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdDestination" />
        <obougrid:Column DataField="Locode" HeaderText="<%$ Resources:SupplyTrack, LOCODE %>" />
        <obougrid:Column DataField="Country" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
        <obougrid:Column DataField="State" HeaderText="<%$ Resources:SupplyTrack, State %>" />
        <obougrid:Column DataField="City" HeaderText="<%$ Resources:SupplyTrack, City %>" />
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <obougrid:Column DataField="Iata" />
      </Columns>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnIdPais" runat="server" />
    <asp:HiddenField ID="hdnPuerto" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
