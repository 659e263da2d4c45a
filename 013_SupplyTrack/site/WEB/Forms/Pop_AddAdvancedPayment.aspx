<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddAdvancedPayment" %>
<%-- Pop_AddAdvancedPayment (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblErrors" runat="server" />
    <asp:GridView ID="grdAdvancedPayments" runat="server" AutoGenerateColumns="true" OnRowEditing="grdAdvancedPayments_RowEditing" OnRowCancelingEdit="grdAdvancedPayments_RowCancelingEdit" OnRowCommand="grdAdvancedPayments_RowCommand" />
    <asp:Label ID="lblTotalAdvancedPayment" runat="server" />
    <asp:Button ID="btnApply" runat="server" />
</asp:Content>
