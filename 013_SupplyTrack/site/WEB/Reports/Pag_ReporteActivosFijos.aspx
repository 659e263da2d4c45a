<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_ReporteActivosFijos" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReporteActivosFijosFilter" Src="~/WEB/UserControls/ReporteActivosFijosFilter.ascx" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_ReporteActivosFijos: the fixed assets report (its filter and the report frame, AbstractReport, which holds the
     page's script manager). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <uc:ReporteActivosFijosFilter ID="RVFilter" runat="server" />
    <asp:UpdatePanel ID="updatepanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdActivosFijos" runat="server" AutoGenerateColumns="true" DataKeyNames="IdFactura,IdPedimento,IdRectificacion,Operacion,IdParte" AllowPaging="true" OnPageIndexChanging="indexChangingActivosFijos" OnRowDataBound="grdActivosFijos_RowDataBound" />
    <uc:ModalProgress ID="ModalProgress" runat="server" />
</asp:Content>
