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
    <asp:GridView ID="grdActivosFijos" runat="server" AutoGenerateColumns="false" DataKeyNames="IdFactura,IdPedimento,IdRectificacion,Operacion,IdParte" AllowPaging="true" OnPageIndexChanging="indexChangingActivosFijos" OnRowDataBound="grdActivosFijos_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Material %>"><ItemTemplate><asp:LinkButton ID="lkbMaterial" runat="server" Text='<%# Eval("Material") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundField DataField="Marca" HeaderText="<%$ Resources:SupplyTrack, Brand %>" />
            <asp:BoundField DataField="Modelo" HeaderText="<%$ Resources:SupplyTrack, Model %>" />
            <asp:BoundField DataField="NS" HeaderText="<%$ Resources:SupplyTrack, NoSerie %>" />
            <asp:BoundField DataField="TAG" HeaderText="<%$ Resources:SupplyTrack, NumeroTAG %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbInvoice" runat="server" Text='<%# Eval("Factura") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Pedimento_Number %>"><ItemTemplate><asp:LinkButton ID="lkbPedimento" runat="server" Text='<%# Eval("Pedimento") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Rectificacion %>"><ItemTemplate><asp:LinkButton ID="lkbPedimentoRect" runat="server" Text='<%# Eval("PedimentoRectificacion") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="FechaPago" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, FraccionMX %>" />
            <asp:BoundField DataField="Cantidad" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:BoundField DataField="ValorDolares" HeaderText="<%$ Resources:SupplyTrack, ValorDolares %>" />
            <asp:BoundField DataField="ValorAduana" HeaderText="<%$ Resources:SupplyTrack, CustomsValue %>" />
        </Columns>
    </asp:GridView>
    <uc:ModalProgress ID="ModalProgress" runat="server" />
</asp:Content>
