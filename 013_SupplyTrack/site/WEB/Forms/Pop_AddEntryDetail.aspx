<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddEntryDetail" %>
<%@ Register TagPrefix="uc" TagName="PortEntryDetail" Src="~/WEB/UserControls/PortEntryDetail.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <div id="divDetalles" runat="server"></div>
    <uc:PortEntryDetail ID="WEB" runat="server" />
    <asp:Button ID="btnAddDetail" Text="<%$ Resources:SupplyTrack, AddDetail %>" runat="server" OnClick="bntAddDetail_Click" />
</asp:Content>
