<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddImpoReferences" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddImpoReferences (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMsgError" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentoNumbers %>" /> <asp:TextBox ID="txtPedimentNumbers" runat="server" />
    <input type="button" id="btnAddPrepedimentNumbersToGrid" runat="server" />
    <obougrid:Grid ID="grdPedimentImpo" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
        <obougrid:Column DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>" />
        <obougrid:Column DataField="ClavePedimento" HeaderText="<%$ Resources:SupplyTrack, ClavePedimento %>" />
        <obougrid:Column DataField="Regimen" HeaderText="<%$ Resources:SupplyTrack, Regimen %>" />
        <obougrid:Column DataField="AduanaDespacho" HeaderText="<%$ Resources:SupplyTrack, AduanaDespacho %>" />
        <obougrid:Column DataField="EntidadDespacho" HeaderText="<%$ Resources:SupplyTrack, EntidadDespacho %>" />
        <obougrid:Column DataField="FechaPago" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" />
        <obougrid:Column DataField="FechaPresentacion" HeaderText="<%$ Resources:SupplyTrack, FechaPresentacion %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="DateTemplate" runat="server" />
</asp:Content>
