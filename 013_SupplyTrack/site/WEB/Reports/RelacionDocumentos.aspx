<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.RelacionDocumentos" %>
<%-- RelacionDocumentos (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="uc" TagName="ReportRelacionDocumentos" Src="~/WEB/Controls/ReportRelacionDocumentos.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <uc:ReportRelacionDocumentos ID="ctrlReportRelacionDocumentos" runat="server" />
    <asp:Label ID="lblErrorGenerarReporte" runat="server" />
    <asp:Button ID="btnGenerarReporte" Text="<%$ Resources:SupplyTrack, GenerarReporte %>" runat="server" OnClick="btnGenerarReporte_Click" />
</asp:Content>
