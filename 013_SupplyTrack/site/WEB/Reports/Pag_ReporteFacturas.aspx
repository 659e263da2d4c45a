<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_ReporteFacturas" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReporteFacturasFilter" Src="~/WEB/Controls/ReporteFacturasFilter.ascx" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_ReporteFacturas (module 10): the purchase (Compra=1) or sales (Compra=0) invoices report. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <uc:ReporteFacturasFilter ID="RFFilter" runat="server" />
    <asp:UpdatePanel ID="updatepanelrelease" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdFacturas" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdFacturas_RowDataBound" />
    <uc:ModalProgress ID="ModalProgress" runat="server" />
</asp:Content>
