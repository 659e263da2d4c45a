<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TransferGLOSSA" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pag_TransferGLOSSA (module 05): a GLOSA file sent to the server and the report of the period's pedimentos
     against their GLOSA items, with its charts. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GlosaFile %>" /> <asp:FileUpload ID="uplGlosa" runat="server" />
    <asp:Button ID="btnUpload" Text="<%$ Resources:SupplyTrack, Upload %>" runat="server" CausesValidation="false" OnClick="btnUpload_Click" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /> <asp:TextBox ID="txtInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="dteInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:RequiredFieldValidator ID="vldRequieredInvoiceDate" runat="server" ControlToValidate="txtInitialDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFinalDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskFinalDate" runat="server" TargetControlID="txtFinalDate" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="dteFinalDate" runat="server" DatePickerMode="true" TextBoxId="txtFinalDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtFinalDate" Text="*" />
    <asp:Button ID="btnCreateReport" Text="<%$ Resources:SupplyTrack, CreateReport %>" runat="server" OnClick="btnCreateReport_Click" />
    <asp:Button ID="btnPrintReport" Text="<%$ Resources:SupplyTrack, PrintReport %>" runat="server" OnClick="btnPrintReport_Click" />
    <table><tr id="panelGraphics" runat="server"><td></td></tr></table>
    <asp:Literal ID="lblOprInc" runat="server" />
    <asp:Literal ID="lblOprNot" runat="server" />
    <dundcharwebc:Chart ID="chartOprs" runat="server" />
    <asp:Literal ID="lblImpInc" runat="server" />
    <asp:Literal ID="lblImpNot" runat="server" />
    <dundcharwebc:Chart ID="chartImps" runat="server" />
    <asp:Literal ID="lblExpInc" runat="server" />
    <asp:Literal ID="lblExpNot" runat="server" />
    <dundcharwebc:Chart ID="chartExps" runat="server" />
    <obougrid:Grid ID="grdPedimentosST" runat="server" OnRowDataBound="grdPedimentosST_OnRowDataBound">
      <Columns>
        <obougrid:Column DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patent %>" />
        <obougrid:Column DataField="Pedimento" HeaderText="<%$ Resources:SupplyTrack, ImportExportForm %>" />
        <obougrid:Column DataField="SAdu" HeaderText="<%$ Resources:SupplyTrack, CustomsSection %>" />
        <obougrid:Column DataField="TOper" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>" />
        <obougrid:Column DataField="CveDocto" HeaderText="<%$ Resources:SupplyTrack, KeyDocument %>" />
        <obougrid:Column DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
        <obougrid:Column DataField="Contribuyente" HeaderText="<%$ Resources:SupplyTrack, Contributor %>" />
        <obougrid:Column DataField="FechaPagoReal" HeaderText="<%$ Resources:SupplyTrack, RealPaymentDate %>" />
        <obougrid:Column DataField="TipoPed" HeaderText="<%$ Resources:SupplyTrack, ImpoExpoFormType %>" />
        <obougrid:Column DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="PaisOD" HeaderText="<%$ Resources:SupplyTrack, OriginDestinyCountry %>" />
        <obougrid:Column DataField="PaisCV" HeaderText="<%$ Resources:SupplyTrack, BuyerSellerCountry %>" />
        <obougrid:Column DataField="ValorAduana" HeaderText="<%$ Resources:SupplyTrack, CustomValue %>" />
        <obougrid:Column DataField="ValorComercial" HeaderText="<%$ Resources:SupplyTrack, ComercialValue %>" />
        <obougrid:Column DataField="CantidadUMT" HeaderText="<%$ Resources:SupplyTrack, QtyUMT %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:Grid ID="grdPartidasGlosa" runat="server" OnRowDataBound="grdPartidasGlosa_OnRowDataBound">
      <Columns>
        <obougrid:Column DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patent %>" />
        <obougrid:Column DataField="Pedimento" HeaderText="<%$ Resources:SupplyTrack, ImportExportForm %>" />
        <obougrid:Column DataField="SAdu" HeaderText="<%$ Resources:SupplyTrack, CustomsSection %>" />
        <obougrid:Column DataField="TOper" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>" />
        <obougrid:Column DataField="CveDocto" HeaderText="<%$ Resources:SupplyTrack, KeyDocument %>" />
        <obougrid:Column DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
        <obougrid:Column DataField="Contribuyente" HeaderText="<%$ Resources:SupplyTrack, Contributor %>" />
        <obougrid:Column DataField="FechaPagoReal" HeaderText="<%$ Resources:SupplyTrack, RealPaymentDate %>" />
        <obougrid:Column DataField="TipoPed" HeaderText="<%$ Resources:SupplyTrack, ImpoExpoFormType %>" />
        <obougrid:Column DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="PaisOD" HeaderText="<%$ Resources:SupplyTrack, OriginDestinyCountry %>" />
        <obougrid:Column DataField="PaisCV" HeaderText="<%$ Resources:SupplyTrack, BuyerSellerCountry %>" />
        <obougrid:Column DataField="ValorAduana" HeaderText="<%$ Resources:SupplyTrack, CustomValue %>" />
        <obougrid:Column DataField="ValorComercial" HeaderText="<%$ Resources:SupplyTrack, ComercialValue %>" />
        <obougrid:Column DataField="CantidadUMT" HeaderText="<%$ Resources:SupplyTrack, QtyUMT %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
