<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SATFielSearch" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_SATFielSearch (module 25): the company's SAT e.firmas (FIEL) found by code and RFC; each opens in Pag_SATFielAdd. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="upResult1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="ButtonConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="ButtonConsultar_Click" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNueva_Click" />
    <asp:Label ID="lblCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:TextBox ID="txtCode" runat="server" />
    <asp:Label ID="lblRFC" runat="server" />
    RFC <asp:TextBox ID="txtRFC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
    <asp:UpdatePanel ID="upResult2" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Panel ID="PanelColumns" runat="server" />
    <obougrid:Grid ID="tblDetails" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdPurchaseInvoice_Select">
      <Columns>
        <obougrid:Column DataField="IdFIEL" HeaderText=""><TemplateSettings TemplateId="tplIdFIEL" /></obougrid:Column>
        <obougrid:Column DataField="Code" HeaderText="<%$ Resources:SupplyTrack, Code %>" />
        <obougrid:Column DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <obougrid:Column DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>"><TemplateSettings TemplateId="tplActive" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplIdFIEL" runat="server"><Template><a href='Pag_SATFielAdd.aspx?IdFIEL=<%# Eval("IdFIEL") %>'><%# Eval("IdFIEL") %></a></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplActive" runat="server"><Template><%# GetGlobalResourceObject("SupplyTrack", Container.Value == "True" ? "Yes" : "No") %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
