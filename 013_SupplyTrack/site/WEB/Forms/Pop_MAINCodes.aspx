<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_MAINCodes" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:Label ID="lblTitleCoveMap" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblCatalogType" runat="server" />
    <asp:Label ID="lblCatalogValue" runat="server" />
    <asp:Label ID="lblMainCode" runat="server" />
    <asp:DropDownList ID="ddlMainCode" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdate_OnClick" Visible="false" />
    <asp:Label ID="lblErrorMessage" runat="server" />
    <asp:Label ID="lblRecordsNotFound" runat="server" />
    <asp:DataGrid ID="grdMainCode" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdMainCode_SelectedIndexChanged" OnDeleteCommand="grdMainCode_DeleteCommand" OnItemDataBound="grdMainCode_ItemDataBound">
      <Columns>
        <asp:ButtonColumn CommandName="Select" ButtonType="PushButton" Text="<%$ Resources:SupplyTrack, Select %>" />
        <asp:BoundColumn Visible="false" DataField="IdCatalogo" />
        <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:ButtonColumn CommandName="Delete" ButtonType="PushButton" Text="<%$ Resources:SupplyTrack, Delete %>" />
      </Columns>
    </asp:DataGrid>
</asp:Content>
