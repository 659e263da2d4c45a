<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.Pag_WMSConfirmationMobile" %>
<%-- Pag_WMSConfirmationMobile (module 17). --%>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>SupplyTrack</title></head>
<body>
<form id="frmReception" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Literal ID="Literal1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMELTEMEX" runat="server" />
    <asp:Label ID="lblMobileSolution" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Label ID="lblReception" runat="server" />
    <asp:Label ID="lblReceptionNumber" runat="server" />
    <table id="tblItems" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblBroker" runat="server" />
    <asp:TextBox ID="txbBroker" runat="server" />
    <asp:Label ID="lblImportExportForm" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportExportForm %>" /> <asp:TextBox ID="txbImportExportForm" runat="server" />
    <asp:Label ID="lblPaymentDay" runat="server" />
    <asp:Label ID="lblDateFormat" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="txbPaymentDate" runat="server" />
    <asp:Label ID="lblIncorrectDate" runat="server" />
    <asp:Label ID="lblExchangeRate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRate %>" /> <asp:TextBox ID="txbExchangeRate" runat="server" />
    <asp:Label ID="lblInvalidExchangeRate" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnAddItem" Text="<%$ Resources:SupplyTrack, AddItem %>" runat="server" />
    <asp:Button ID="btnDeleteItem" Text="<%$ Resources:SupplyTrack, DeleteItem %>" runat="server" OnClick="btnDeleteItem_Click" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" Visible="false" />
</form>
</body>
</html>
