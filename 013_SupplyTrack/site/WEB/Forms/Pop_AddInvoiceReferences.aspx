<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddInvoiceReferences" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddInvoiceReferences (module 10): the document references of an invoice line. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMsgError" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumbers %>" /> <asp:TextBox ID="txtInvoiceNumbers" runat="server" />
    <input type="button" id="btnAddInvoiceNumbersToGrid" runat="server" />
    <obougrid:Grid ID="grdInvoiceDoc" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdFactura" Visible="false"></obougrid:Column>
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"></obougrid:Column>
        <obougrid:Column DataField="DProveedor" HeaderText="<%$ Resources:SupplyTrack, Supplier %>"></obougrid:Column>
        <obougrid:Column DataField="DUbicacionProveedor" HeaderText="<%$ Resources:SupplyTrack, SupplierLocation %>"></obougrid:Column>
        <obougrid:Column DataField="DUbicacionCliente" HeaderText="<%$ Resources:SupplyTrack, CustomerLocation %>"></obougrid:Column>
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>"><TemplateSettings TemplateId="DateTemplate" /></obougrid:Column>
        <obougrid:Column DataField="DIncoterm" HeaderText="<%$ Resources:SupplyTrack, Incoterm %>"></obougrid:Column>
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>"></obougrid:Column>
        <obougrid:Column DataField="DMoneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>"></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="DateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
</asp:Content>
