<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ViewInvoicedReceptionDetails" %>
<%-- Pop_ViewInvoicedReceptionDetails (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:GridView ID="grdReceivedWithoutPackage" runat="server" AutoGenerateColumns="true" />
    <asp:GridView ID="grdReceivedPackages" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdReceivedPackages_RowDataBound" />
</asp:Content>
