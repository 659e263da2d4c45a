<%-- Test page: a notification body and a business event list; Aplicar updates a milestone cause. --%>
<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Test.Prueba" %>
<%@ Register TagPrefix="uc" TagName="NotificationBody" Src="~/WEB/UserControls/NotificationBody.ascx" %>
<%@ Register TagPrefix="uc" TagName="BusinessEvent_DDL_Autocomplete_Relations" Src="~/WEB/UserControls/BusinessEvent_DDL_Autocomplete_Relations.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Test %>" /> <asp:TextBox ID="txtTest" runat="server" />
    <uc:NotificationBody ID="nbTest" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="Aplicar" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BusinessEvent %>" /> <uc:BusinessEvent_DDL_Autocomplete_Relations ID="le" runat="server" />
</asp:Content>
