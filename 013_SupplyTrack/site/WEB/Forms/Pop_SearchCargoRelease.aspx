<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchCargoRelease" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchCargoRelease (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdReception" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
        <Columns>
            <obougrid:Column DataField="IdCargoRelease" Visible="false" />
            <obougrid:Column DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
            <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <obougrid:Column DataField="Location" HeaderText="<%$ Resources:SupplyTrack, Location %>" />
        </Columns>
    </obougrid:Grid>
</asp:Content>
