<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddInvoiceDetailFromOrderService" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramspli" Namespace="DrameTec.Splitter2" Assembly="DrameTec.Splitter2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="grdPurchaseOrderDetails" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdPurchaseOrderDetails_OnRowDataBound" />
    <asp:GridView ID="grdPurchaseOrderDetailsSelected" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdPurchaseOrderDetailsSelected_OnRowDataBound" />
    <obougrid:Grid ID="grdPurchaseOrders" runat="server" AutoGenerateColumns="false" OnSelect="grdPurchaseOrders_Select">
      <Columns>
      </Columns>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnOptOrderService" runat="server" />
    <asp:Label ID="lblErrorMessage" runat="server" />
    <dramspli:HorizontalSplitter ID="splFindPart" runat="server" />
    <table><tr><td id="tdSearchOrder" runat="server"></td></tr></table>
    <table><tr><td id="tdSearchService" runat="server"></td></tr></table>
    <asp:TextBox ID="txtSearchOrder" runat="server" />
    <asp:TextBox ID="txtSearchService" runat="server" />
</asp:Content>
