<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Pag_GLBatchJournalConfiguration" %>
<%@ Register TagPrefix="suppcont" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- Pag_GLBatchJournalConfiguration: the accounts each patent's pedimentos of an operation type (1 imports, 2 exports) post to
     in the GL batch journal: added and changed with Apply, searched, selected in the grid and deleted. btnNew and
     btnStartSearch raise the code's new and search-mode handlers. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <suppcont:Form ID="form" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:TextBox ID="txtPatent" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPatent" runat="server" ControlToValidate="txtPatent" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Operation %>" /> <asp:DropDownList ID="ddlOperation" runat="server">
        <asp:ListItem Value="" Text="<%$ Resources:SupplyTrack, All %>" />
        <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Import %>" />
        <asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" />
    </asp:DropDownList>
    <asp:RequiredFieldValidator ID="rfvOperation" runat="server" ControlToValidate="ddlOperation" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:TextBox ID="txtCompany" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PayingCompany %>" /> <asp:TextBox ID="txtPayingCompany" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyCode %>" /> <asp:TextBox ID="txtCurrencyCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Vendor %>" /> <asp:TextBox ID="txtVendor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentType %>" /> <asp:TextBox ID="txtDocumentType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GLAccount1 %>" /> <asp:TextBox ID="txtGLAccount1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DebitCredit1 %>" /> <asp:TextBox ID="txtDebitCredit1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ItemText %>" /> <asp:TextBox ID="txtItemText" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GLAccount2 %>" /> <asp:TextBox ID="txtGLAccount2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DebitCredit2 %>" /> <asp:TextBox ID="txtDebitCredit2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaxCode %>" /> <asp:TextBox ID="txtTaxCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CostCenter %>" /> <asp:TextBox ID="txtCostCenter" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, VATTaxCode %>" /> <asp:TextBox ID="txtVatTaxCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DebitCredit3 %>" /> <asp:TextBox ID="txtDebitCredit3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SalesTaxCode %>" /> <asp:TextBox ID="txtSalesTaxCode" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNew_Click" />
    <asp:Button ID="btnStartSearch" Text="<%$ Resources:SupplyTrack, StartSearch %>" runat="server" CausesValidation="false" OnClick="btnStartSearch_Click" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnSearch_Click" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
    <asp:GridView ID="grdItems" runat="server" AutoGenerateColumns="false" DataKeyNames="IdRow" AllowPaging="true" OnSelectedIndexChanged="grdItems_SelectedIndexChanged" OnPageIndexChanging="grdItems_PageIndexChanging">
        <Columns>
            <asp:CommandField ShowSelectButton="true" HeaderText="<%$ Resources:SupplyTrack, Select %>" SelectText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundField DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patent %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OperationType %>"><ItemTemplate><%# GetGlobalResourceObject("SupplyTrack", "2".Equals(Convert.ToString(Eval("TipoOperacion"))) ? "Export" : "Import") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Company" HeaderText="<%$ Resources:SupplyTrack, Company %>" />
            <asp:BoundField DataField="PayingCompany" HeaderText="<%$ Resources:SupplyTrack, PayingCompany %>" />
            <asp:BoundField DataField="CurrencyCode" HeaderText="<%$ Resources:SupplyTrack, CurrencyCode %>" />
            <asp:BoundField DataField="Vendor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundField DataField="DocumentType" HeaderText="<%$ Resources:SupplyTrack, DocumentType %>" />
            <asp:BoundField DataField="GLAccount1" HeaderText="<%$ Resources:SupplyTrack, GLAccount1 %>" />
            <asp:BoundField DataField="DebitCredit1" HeaderText="<%$ Resources:SupplyTrack, DebitCredit1 %>" />
            <asp:BoundField DataField="ItemText" HeaderText="<%$ Resources:SupplyTrack, ItemText %>" />
            <asp:BoundField DataField="GLAccount2" HeaderText="<%$ Resources:SupplyTrack, GLAccount2 %>" />
            <asp:BoundField DataField="DebitCredit2" HeaderText="<%$ Resources:SupplyTrack, DebitCredit2 %>" />
            <asp:BoundField DataField="TaxCode" HeaderText="<%$ Resources:SupplyTrack, TaxCode %>" />
            <asp:BoundField DataField="CostCenter" HeaderText="<%$ Resources:SupplyTrack, CostCenter %>" />
            <asp:BoundField DataField="VatTaxCode" HeaderText="<%$ Resources:SupplyTrack, VATTaxCode %>" />
            <asp:BoundField DataField="DebitCredit3" HeaderText="<%$ Resources:SupplyTrack, DebitCredit3 %>" />
            <asp:BoundField DataField="SalesTaxCode" HeaderText="<%$ Resources:SupplyTrack, SalesTaxCode %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
