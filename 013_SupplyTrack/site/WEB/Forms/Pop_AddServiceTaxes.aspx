<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddServiceTaxes" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddServiceTaxes (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMsgError" runat="server" />
    <obougrid:Grid ID="grdAddSupplierTaxes" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <obougrid:Column DataField="Rate" HeaderText="<%$ Resources:SupplyTrack, Rate %>" />
        <obougrid:Column DataField="TaxOverTax" HeaderText="<%$ Resources:SupplyTrack, TaxOverTax %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="SelectTax" runat="server" />
    <obougrid:GridTemplate ID="TaxOverTaxNormalView" runat="server" />
    <asp:Panel ID="pnlAddTaxes" runat="server" />
    <input type="button" id="btnAddTaxesToDetail" runat="server" />
</asp:Content>
