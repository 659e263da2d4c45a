<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Pag_GLBatchJournalConfiguration" %>
<%@ Register TagPrefix="suppcont" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- Pag_GLBatchJournalConfiguration: the accounts each patent's pedimentos of an operation type (1 imports, 2 exports) post to
     in the GL batch journal: added and changed with Apply, searched, selected in the grid and deleted. btnNew and
     btnStartSearch raise the code's new and search-mode handlers. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <suppcont:Form ID="form" runat="server" />
    <asp:TextBox ID="txtPatent" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPatent" runat="server" ControlToValidate="txtPatent" Text="*" />
    <asp:DropDownList ID="ddlOperation" runat="server">
        <asp:ListItem Value="" />
        <asp:ListItem Value="1" />
        <asp:ListItem Value="2" />
    </asp:DropDownList>
    <asp:RequiredFieldValidator ID="rfvOperation" runat="server" ControlToValidate="ddlOperation" Text="*" />
    <asp:TextBox ID="txtCompany" runat="server" />
    <asp:TextBox ID="txtPayingCompany" runat="server" />
    <asp:TextBox ID="txtCurrencyCode" runat="server" />
    <asp:TextBox ID="txtVendor" runat="server" />
    <asp:TextBox ID="txtDocumentType" runat="server" />
    <asp:TextBox ID="txtGLAccount1" runat="server" />
    <asp:TextBox ID="txtDebitCredit1" runat="server" />
    <asp:TextBox ID="txtItemText" runat="server" />
    <asp:TextBox ID="txtGLAccount2" runat="server" />
    <asp:TextBox ID="txtDebitCredit2" runat="server" />
    <asp:TextBox ID="txtTaxCode" runat="server" />
    <asp:TextBox ID="txtCostCenter" runat="server" />
    <asp:TextBox ID="txtVatTaxCode" runat="server" />
    <asp:TextBox ID="txtDebitCredit3" runat="server" />
    <asp:TextBox ID="txtSalesTaxCode" runat="server" />
    <asp:Button ID="btnNew" runat="server" CausesValidation="false" OnClick="btnNew_Click" />
    <asp:Button ID="btnStartSearch" runat="server" CausesValidation="false" OnClick="btnStartSearch_Click" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnSearch" runat="server" CausesValidation="false" OnClick="btnSearch_Click" />
    <asp:Button ID="btnDelete" runat="server" CausesValidation="false" OnClick="btnDelete_Click" />
    <asp:GridView ID="grdItems" runat="server" AutoGenerateColumns="true" DataKeyNames="IdRow" AutoGenerateSelectButton="true" AllowPaging="true" OnSelectedIndexChanged="grdItems_SelectedIndexChanged" OnPageIndexChanging="grdItems_PageIndexChanging" />
</asp:Content>
