<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchEEI" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <ajax:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="ClearFilters" />
    <table id="tblSearchFilter" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Content %>" /> <asp:TextBox ID="txtContent" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:GridView ID="grdResultEEIs" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdResultEEIs_SelectedIndexChanged">
      <Columns><asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" /><asp:TemplateField><ItemTemplate><asp:HiddenField ID="hdnIdEEI" runat="server" Value='<%# Eval("IdEEI") %>' /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="ShipmentReferenceNumber" HeaderText="<%$ Resources:SupplyTrack, ShipmentReferenceNumber %>" /><asp:BoundField DataField="InternalTransactionNumber" HeaderText="<%$ Resources:SupplyTrack, ITN %>" /><asp:BoundField DataField="EntryNumber" HeaderText="<%$ Resources:SupplyTrack, EntryNumber %>" /><asp:BoundField DataField="CarrierName" HeaderText="<%$ Resources:SupplyTrack, CarrierName %>" /></Columns>
    </asp:GridView>
    <asp:Panel ID="Panel1" runat="server" />
    <asp:Literal ID="LtlGridEEI" runat="server" />
    <asp:Panel ID="Panel2" runat="server" />
    <asp:Literal ID="LtlGridEEIDetails" runat="server" />
    <asp:Panel ID="Panel3" runat="server" />
    <asp:Literal ID="LtlGridEEIParties" runat="server" />
    <table><tr id="trRelatedDocuments" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdRelatedDocuments" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdRelatedDocuments_RowDataBound">
      <Columns><asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" /><asp:TemplateField><ItemTemplate><a id="hrefLinkCargoRelease" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /></a><asp:HiddenField ID="hdnIdCargoRelease" runat="server" Value='<%# Eval("IdCargoRelease") %>' /></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
</asp:Content>
