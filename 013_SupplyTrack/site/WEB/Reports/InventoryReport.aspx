<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.InventoryReport" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%-- InventoryReport (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Month %>" /> <asp:DropDownList ID="ddl_month" runat="server" />
    <input type="radio" id="rdFromSAP" runat="server" name="rdFromSAP" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FromSAP %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:TextBox ID="txtYear" runat="server" />
    <input type="radio" id="rdRawMaterial" runat="server" name="rdFromSAP" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RawMaterial %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPart %>" /> <asp:TextBox ID="txtNumberPart" runat="server" />
</asp:Content>
