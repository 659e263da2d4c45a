<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchSaleInvoiceCFDI" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pop_SearchSaleInvoiceCFDI (module 12): a sale invoice's CFDI (IdInvoice), its UUID updated from the CFDI's XML. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblLoadCFDI" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" onclick="window.close();" />
    <asp:HiddenField ID="hdnIdFactura" runat="server" />
    <asp:Label ID="lblNumeroFactura" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtNumeroFactura" runat="server" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="cldInitDate" runat="server" />
    <asp:Label ID="lblNoControl" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ControlNumber %>" /> <asp:TextBox ID="txtNoControl" runat="server" />
    <asp:Label ID="lblUUID" runat="server" />
    UUID <asp:TextBox ID="txtUUID" runat="server" />
    <asp:Label ID="lblUploadFile" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UploadFile %>" /> <asp:FileUpload ID="fupUploadFile" runat="server" />
    <asp:Label ID="lblMensaje" runat="server" />
    <asp:Button ID="btnUpload" Text="<%$ Resources:SupplyTrack, Upload %>" runat="server" OnClick="btnUpload_OnClick" />
    <dramwind:Dialog ID="dlgConfirmUpgrade" Title="<%$ Resources:SupplyTrack, ConfirmUpgrade %>" runat="server">
        <asp:Label ID="lblSuccess" runat="server" />
        <asp:Label ID="Label4" runat="server" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgUpdateUUID" Title="<%$ Resources:SupplyTrack, UpdateUUID %>" runat="server">
        <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelUpdate" />
        <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueUpdate" />
    </dramwind:Dialog>
</asp:Content>
