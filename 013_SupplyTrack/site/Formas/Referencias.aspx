<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.Referencias" %>
<%-- Referencias (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataGrid ID="grdReferencia" runat="server" AutoGenerateColumns="False" DataKeyField="IdReferencia" OnSelectedIndexChanged="grdReferencia_SelectedIndexChanged">
        <Columns>
            <asp:ButtonColumn DataTextField="Referencia" CommandName="Select" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, ReferenceId %>" DataField="IdReferencia" />
            <asp:BoundColumn DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
            <asp:BoundColumn DataField="Fecha" HeaderText="<%$ Resources:SupplyTrack, Date %>" DataFormatString="{0:d}" />
            <asp:BoundColumn DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
            <asp:BoundColumn DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundColumn DataField="Cliente" HeaderText="<%$ Resources:SupplyTrack, Client %>" />
        </Columns>
    </asp:DataGrid>
    <asp:DataGrid ID="grdDocumentosTransporte" runat="server" AutoGenerateColumns="False" DataKeyField="IdReferencia" OnSelectedIndexChanged="grdDocumentosTransporte_SelectedIndexChanged">
        <Columns>
            <asp:ButtonColumn DataTextField="Referencia" CommandName="Select" />
            <asp:BoundColumn DataField="Fecha" HeaderText="<%$ Resources:SupplyTrack, Date %>" DataFormatString="{0:d}" />
            <asp:BoundColumn DataField="TipoTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
            <asp:TemplateColumn><ItemTemplate><asp:Repeater runat="server" DataSource='<%# GetChildView(Container.DataItem, "EmbarcadoresXDocumentoTransporte") %>'><ItemTemplate><%# Eval("RazonSocial") %><br /></ItemTemplate></asp:Repeater></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Repeater runat="server" DataSource='<%# GetChildView(Container.DataItem, "ReceptoresXDocumentoTransporte") %>'><ItemTemplate><%# Eval("RazonSocial") %><br /></ItemTemplate></asp:Repeater></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
</asp:Content>
