<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddEntryDetail" %>
<%@ Register TagPrefix="uc" TagName="PortEntryDetail" Src="~/WEB/UserControls/PortEntryDetail.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Button ID="btnClose" Text="Close" runat="server" />
    <div id="divDetalles" runat="server"></div>
    <uc:PortEntryDetail ID="WEB" runat="server" />
    <asp:Button ID="btnAddDetail" Text="Add detail" runat="server" />
</asp:Content>
