<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CostumerInventoryDetail" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%-- Pag_CustomerInventoryDetail (module 09, class Pag_CostumerInventoryDetail, at the path Urls.CustomerInventoryDetail_Edit
     gives): a line of a customer's inventory (?detail=guid, or a new one of ?inventory=guid): model and quantity, and the
     sales invoices that settled it. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="IdCustomerInventoryDetail" runat="server" />
    <asp:HiddenField ID="IdCustomerInventory" runat="server" />
    <asp:HiddenField ID="GuidCustomer" runat="server" />
    <asp:HiddenField ID="IsClose" runat="server" Value="0" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="ButtonConsultar" runat="server" Text="..." OnClick="ButtonConsultar_Click" />
    <asp:Button ID="btnNuevo" runat="server" Text="+" OnClick="btnNueva_Click" />
    <asp:UpdatePanel ID="upResult1" runat="server"><ContentTemplate>
    <table>
        <tr><td><asp:Label ID="lblNumber" runat="server" /></td><td><asp:LinkButton ID="lnkNumberValue" runat="server" OnClick="lnkNumberValue_Click" /></td></tr>
        <tr><td><asp:Label ID="lblIssueDate" runat="server" /></td><td><asp:Label ID="lblIssueDateValue" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblModel" runat="server" /></td><td><uc:SupplyTrackAutocompleteAdd ID="txtModel" runat="server" OnSelect="txtCustomerSelected_Click" WebServiceType="Modelo" /><asp:Label ID="lblModelError" runat="server" Visible="false" /></td></tr>
        <tr><td><asp:Label ID="lblQuantity" runat="server" /></td><td><asp:TextBox ID="txtQuantity" runat="server" /><asp:Label ID="lblUnitQuantity" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblCurrentQuantity" runat="server" /></td><td><asp:Label ID="lblCurrentQuantityValue" runat="server" /><asp:Label ID="lblUnitCurrentQuantity" runat="server" />
            <asp:Label ID="lblQuantityError" runat="server" Visible="false" /></td></tr>
    </table>
    <asp:Button ID="btnDelete" runat="server" Text="X" OnClick="btnDelete_Click" />
    <asp:Button ID="btnApply" runat="server" Text="OK" OnClick="btnApply_Click" />
    <asp:Label ID="lblActionError" runat="server" />
    <asp:Panel ID="pnlDetails" runat="server">
        <asp:GridView ID="tblItems" runat="server" AutoGenerateColumns="false" OnRowDataBound="tblItems_RowDataBound">
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:Label ID="IdCustomerInventorySettling" runat="server" Text='<%# Eval("IdCustomerInventorySettling") %>' style="display: none" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataField="InvoiceDateText" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Customer %>" DataField="InvoiceCustomerName" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, InvoicedQuantity %>" DataField="InvoiceQuantityText" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, CurrentQuantity %>" DataField="InvoiceCurrentQuantityText" />
                <asp:BoundField DataField="SettledQuantityText" HeaderText="<%$ Resources:SupplyTrack, SettledQuantity %>" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Unit %>" DataField="UnitName" />
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="ckdSeleccionado" runat="server" /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblTableDetailsError" runat="server" Visible="false" />
        <asp:Button ID="btnSettleDetails" runat="server" Text="X" OnClick="btnRelationDelete_Click" />
        <asp:Label ID="lblActionDetailsError" runat="server" Visible="false" />
    </asp:Panel>
    </ContentTemplate></asp:UpdatePanel>
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" style="display: none" />
</asp:Content>
