<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_GroupPedimentoItems" %>
<%-- Pop_GroupPedimentoItems (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblIcludePermissions" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Permissions %>" /> <asp:CheckBox ID="chkIncludPermissions" runat="server" />
    <asp:Label ID="lblIncludeIdentifiers" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IncludeIdentifiers %>" /> <asp:CheckBox ID="chkIncludeIdentifiers" runat="server" />
    <asp:Label ID="lblIncludeNotes" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IncludeNotes %>" /> <asp:CheckBox ID="chkIncludeNotes" runat="server" />
    <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinue_Click" />
    <asp:Label ID="lblModifiedWarning" runat="server" />
    <script type="text/javascript">function WindowClose() { window.close(); }</script>
</asp:Content>
