<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddInvoiceReferences" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddInvoiceReferences (module 10): the document references of an invoice line. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMsgError" runat="server" />
    <asp:TextBox ID="txtInvoiceNumbers" runat="server" />
    <input type="button" id="btnAddInvoiceNumbersToGrid" runat="server" />
    <obougrid:Grid ID="grdInvoiceDoc" runat="server" />
    <obougrid:GridTemplate ID="DateTemplate" runat="server" />
</asp:Content>
