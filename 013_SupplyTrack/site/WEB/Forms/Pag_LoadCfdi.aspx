<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_LoadCfdi" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:HiddenField ID="hdnSerie" runat="server" />
    <asp:HiddenField ID="hdnInvoiceNumber" runat="server" />
    <asp:HiddenField ID="hdnCompany" runat="server" />
    <asp:HiddenField ID="hdnSupplier" runat="server" />
    <asp:Label ID="lblCfdi" runat="server" />
    <asp:Button ID="btnClearFields" runat="server" OnClick="btnClearFields_Click" />
    <div id="lblDatosEntidadDespacho" runat="server"></div>
    <input type="hidden" id="txtIdEntidadDespacho" runat="server" />
    <asp:FileUpload ID="txtUploadFile" runat="server" />
    <asp:Label ID="lblAttachmentType" runat="server" />
    <asp:DropDownList ID="ddlAttachmentType" runat="server" />
    <asp:CompareValidator ID="cvAttachmentType" runat="server" ControlToValidate="ddlAttachmentType" Operator="DataTypeCheck" Type="String" />
    <asp:Button ID="btnLoadFile" runat="server" OnClick="btnLoadFile_Click" />
    <asp:GridView ID="grdPdf" runat="server" AutoGenerateColumns="true" />
    <asp:Button ID="btnPdf" runat="server" OnClick="btnPdf_Click" />
    <asp:Literal ID="xmlLiteral" runat="server" />
    <asp:Label ID="lbMessageError" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="ctrlSearchInvoice" runat="server" />
    <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplier" runat="server" />
    <uc:SupplyTrackSearchEntity ID="ctrlSearchCustomer" runat="server" />
    <asp:TextBox ID="txtDate1" runat="server" />
    <ajax:MaskedEditExtender ID="mskInitialDate" runat="server" />
    <dramcale:Calendar ID="dteDate" runat="server" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" />
    <asp:Button ID="btnSearchCfdi" runat="server" />
    <asp:GridView ID="grdInvoice" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdInvoice_PageIndexChanging" OnRowEditing="grdInvoice_RowEditing" />
    <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
