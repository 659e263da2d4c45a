<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_FDACodes" %>
<%-- Pop_FDACodes (module 07): the FDA measurement units of a unit of measure (IdCatalogo, IdDominio). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblUOM" runat="server" />
    <asp:Label ID="lblUOMStr" runat="server" />
    <asp:Label ID="lblFDACode" runat="server" />
    <asp:DropDownList ID="ddlFDACode" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdate_OnClick" />
    <asp:Label ID="lblErrorMessage" runat="server" />
    <asp:Label ID="lblRecordsNotFound" runat="server" />
    <asp:DataGrid ID="grdFDACode" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdFDACode_SelectedIndexChanged" OnDeleteCommand="grdFDACode_DeleteCommand" OnItemDataBound="grdFDACode_ItemDataBound">
      <Columns>
        <asp:ButtonColumn CommandName="Select" Text="<%$ Resources:SupplyTrack, Select %>" />
        <asp:BoundColumn Visible="false" DataField="IdCatalogo" />
        <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:ButtonColumn CommandName="Delete" Text="<%$ Resources:SupplyTrack, Delete %>" />
      </Columns>
    </asp:DataGrid>
</asp:Content>
