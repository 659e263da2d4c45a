<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddImpoReferences" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddImpoReferences (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMsgError" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentoNumbers %>" /> <asp:TextBox ID="txtPedimentNumbers" runat="server" />
    <input type="button" id="btnAddPrepedimentNumbersToGrid" runat="server" />
    <obougrid:Grid ID="grdPedimentImpo" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="Referencia" />
        <obougrid:Column DataField="NumeroPedimento" />
        <obougrid:Column DataField="ClavePedimento" />
        <obougrid:Column DataField="Regimen" />
        <obougrid:Column DataField="AduanaDespacho" />
        <obougrid:Column DataField="EntidadDespacho" />
        <obougrid:Column DataField="FechaPago" />
        <obougrid:Column DataField="FechaPresentacion" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="DateTemplate" runat="server" />
</asp:Content>
