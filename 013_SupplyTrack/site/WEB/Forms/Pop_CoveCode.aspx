<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_CoveCode" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:Label ID="lblTitleCoveMap" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblUnitMeasurement" runat="server" />
    <asp:Label ID="lblUnit" runat="server" />
    <asp:Label ID="lblCodeCove" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CoveCode %>" /> <asp:TextBox ID="txtCoveCode" runat="server" />
    <asp:RequiredFieldValidator ID="reqCoveCode" runat="server" ControlToValidate="txtCoveCode" Text="*" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdate_OnClick" />
    <asp:Label ID="lblErrorMessage" runat="server" />
    <asp:Label ID="lblRecordsNotFound" runat="server" />
    <asp:DataGrid ID="grdCoveCode" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdCoveCode_SelectedIndexChanged" OnDeleteCommand="grdCoveCode_DeleteCommand">
      <Columns>
        <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkSelect" runat="server" CommandName="Select" Text="<%$ Resources:SupplyTrack, Select %>" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn Visible="false" DataField="IdCatalogo" />
        <asp:BoundColumn DataField="Unit" HeaderText="<%$ Resources:SupplyTrack, Unit %>" />
        <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, UMCode %>"><ItemTemplate><asp:Label ID="lblgrdCoveCod" runat="server" Text='<%# Eval("ClaveUM") %>' /></ItemTemplate></asp:TemplateColumn>
        <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkDelete" runat="server" CommandName="Delete" Text="<%$ Resources:SupplyTrack, Delete %>" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
      </Columns>
    </asp:DataGrid>
</asp:Content>
