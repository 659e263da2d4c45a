<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchSaleInvoiceCFDI" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_SearchSaleInvoiceCFDI (module 12): the sale invoices' CFDI searched, their UUID updated from the CFDI's XML. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblSearchSaleInvoices" runat="server" />
    <asp:Label ID="lblLoadCFDI" runat="server" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" />
    <asp:Button ID="ButtonConsultar" Text="Consultar" runat="server" OnClick="btnClear_Click" />
    <asp:HiddenField ID="hdnIdFactura" runat="server" />
    <asp:HiddenField ID="hdnUUID" runat="server" />
    <asp:Label ID="lblNumeroFactura" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtNumeroFactura" runat="server" />
    <asp:Label ID="lblInitDate" runat="server" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /> <asp:TextBox ID="txtInitDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="cldInitDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ControlExtender="mskInvoiceDate" ControlToValidate="txtInvoiceDate" Text="*" />
    <asp:Label ID="lblNoControl" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ControlNumber %>" /> <asp:TextBox ID="txtNoControl" runat="server" />
    <asp:Label ID="lblEndDate" runat="server" />
    <asp:Label ID="lblUUID" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    UUID <asp:TextBox ID="txtUUID" runat="server" />
    <dramcale:Calendar ID="cldEndtDate" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtEndDate" Text="*" />
    <asp:Label ID="lblUploadFile" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UploadFile %>" /> <asp:FileUpload ID="fupUploadFile" runat="server" />
    <asp:Label ID="lblMensaje" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Button ID="btnUpload" Text="<%$ Resources:SupplyTrack, Upload %>" runat="server" OnClick="btnUpload_OnClick" />
    <asp:UpdatePanel ID="udpGeneral" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdFacturasVenta" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdFacturasVenta_Select">
      <Columns>
        <obougrid:Column DataField="IdFactura" Visible="false" />
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <obougrid:Column DataField="NoControl" HeaderText="<%$ Resources:SupplyTrack, ControlNumber %>" />
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" />
        <obougrid:Column DataField="UUID" HeaderText="<%$ Resources:SupplyTrack, UUID %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="IdFacturaVenta" runat="server" />
    <dramwind:Dialog ID="dlgConfirmUpgrade" Title="<%$ Resources:SupplyTrack, ConfirmUpgrade %>" runat="server">
        <asp:Label ID="lblSuccess" runat="server" />
        <asp:Label ID="Label4" runat="server" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgUpdateUUID" Title="<%$ Resources:SupplyTrack, UpdateUUID %>" runat="server">
        <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelUpdate" />
        <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueUpdate" />
    </dramwind:Dialog>
</asp:Content>
