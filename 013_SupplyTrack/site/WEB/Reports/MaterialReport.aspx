<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.MaterialReport" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%-- MaterialReport (module 07): the material report (type picked) through the report frame. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:DropDownList ID="ddl_type" runat="server"><asp:ListItem Value="-1" Text="<%$ Resources:SupplyTrack, PartModel %>" /><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, Part %>" /><asp:ListItem Value="M" Text="<%$ Resources:SupplyTrack, Model %>" /></asp:DropDownList>
</asp:Content>
