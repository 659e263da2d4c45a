<%-- Part list test: the parts chosen in the list control, applied to a list box. --%>
<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TestListPart" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackListModelParts" Src="~/WEB/UserControls/SupplyTrackListModelParts.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scrMain" runat="server" />
    <uc:SupplyTrackListModelParts ID="PartModel" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    Ids <asp:ListBox ID="listIds" runat="server" />
</asp:Content>
