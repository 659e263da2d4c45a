<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_GeneratePartialShipmentReport" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:UpdatePanel ID="udpGeneral" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdPrepedimentosForPartialShipmentReport" runat="server" AutoPostBackOnSelect="true" OnSelect="grdPrepedimentosForPartialShipmentReport_Select">
      <Columns><obougrid:Column DataField="IdPrepedimento" Visible="false" /><obougrid:Column DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>" /><obougrid:Column DataField="TipoOperacion" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>" /><obougrid:Column DataField="FechaPago" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" /></Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="IdPrepedimento" runat="server" />
</asp:Content>
