<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_DocumentManager" %>
<%-- Pag_DocumentManager (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteInvoiceByPedimento" Src="~/WEB/UserControls/SupplyTrackAutocompleteInvoiceByPedimento.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <dramwind:Dialog ID="dlgAlreadySent" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Button ID="btnContinue" runat="server" OnClick="btnContinue_Click" />
    <input type="button" id="Button1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:DropDownList ID="ddlDocType" runat="server" OnSelectedIndexChanged="ddlDocType_SelectedIndexChanged" />
    <div id="lblDocs" runat="server"></div>
    <uc:SupplyTrackAutocompleteAdd ID="acPurchaseInvoice" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acPurchaseOrder" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acTransportDocument" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acYMSReception" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acWMSReception" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acPurchaseQuote" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acLogisticPurchaseOrder" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acCargoRelease" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acLogisticBilling" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acImportExport" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acOriginCertificate" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acSaleOrder" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acSaleInvoice" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acAffidavitOrigin" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acExtraCharges" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acValueManifest" runat="server" />
    <asp:DropDownList ID="ddlAttachments" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="aInv" runat="server" />
    <uc:SupplyTrackAutocompleteInvoiceByPedimento ID="aInvPed" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="aInvAFI" runat="server" />
    <asp:RadioButtonList ID="rblAllDocs" runat="server" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:TextBox ID="txtFechaInicial" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" />
    <%-- UNKNOWN TYPE DrameTec.Calendar2.DateChangedEventHandler CalendarFecSalidaIni_DateChanged --%>
    <dramcale:Calendar ID="CalendarFecSalidaIni" runat="server" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" />
    <asp:Label ID="lblContainer" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="aContainers" runat="server" />
    <table><tr id="trCheckBoxFilter" runat="server"><td></td></tr></table>
    <asp:Label ID="lblGetAttachments" runat="server" />
    <asp:CheckBoxList ID="cblFilters" runat="server" OnSelectedIndexChanged="cblFilters_SelectedIndexChanged" />
    <asp:Label ID="lblNotRelatedDocuments" runat="server" />
    <obougrid:Grid ID="obgDocuments" runat="server" OnRowDataBound="obgDocuments_RowDataBound" />
    <obougrid:GridTemplate ID="DocNumber" runat="server" />
    <obougrid:GridTemplate ID="DocType" runat="server" />
    <obougrid:GridTemplate ID="Remove" runat="server" />
    <obougrid:GridTemplate ID="IdDocument" runat="server" />
    <obougrid:GridTemplate ID="DocTypeCode" runat="server" />
    <obougrid:GridTemplate ID="Generate" runat="server" />
    <asp:UpdatePanel ID="udpButtons1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnRemoveDocuments" runat="server" OnClick="btnRemoveDocuments_Click" />
    <asp:Button ID="btnGenerateDocuments" runat="server" OnClick="btnGenerateDocuments_Click" />
    <asp:UpdatePanel ID="upControls" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdDocumentsFiles" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdDocumentsFiles_RowDataBound" />
    <asp:Label ID="lblVUCEMMessages" runat="server" />
    <asp:Label ID="lblTransferenceMessages" runat="server" />
    <obougrid:Grid ID="grdDocFiles" runat="server" OnRowDataBound="grdDocFiles_RowDataBound" />
    <obougrid:GridTemplate ID="Clasification" runat="server" />
    <obougrid:GridTemplate ID="Description" runat="server" />
    <obougrid:GridTemplate ID="FileName" runat="server" />
    <obougrid:GridTemplate ID="HeaderSelectTemplate" runat="server" />
    <obougrid:GridTemplate ID="Select" runat="server" />
    <obougrid:GridTemplate ID="IdAttachedFile" runat="server" />
    <obougrid:GridTemplate ID="FileGUID" runat="server" />
    <obougrid:GridTemplate ID="Code" runat="server" />
    <obougrid:GridTemplate ID="DocumentID" runat="server" />
    <obougrid:GridTemplate ID="NumeroDocumento" runat="server" />
    <obougrid:GridTemplate ID="StatusVUCEM" runat="server" />
    <obougrid:GridTemplate ID="eDocument" runat="server" />
    <obougrid:GridTemplate ID="XMLDownloadRequest" runat="server" />
    <obougrid:GridTemplate ID="XMLDownload" runat="server" />
    <obougrid:GridTemplate ID="AcuseDownload" runat="server" />
    <asp:Button ID="btnZip" runat="server" OnClick="btnZip_Click" />
    <asp:Button ID="btnDigitalizar" runat="server" OnClick="btnDigitalizar_Click" />
    <asp:Button ID="btnDigitalizarFielPedimento" runat="server" OnClick="btnDigitalizarFielPedimento_Click" />
    <asp:Button ID="btnActualizarEstatus" runat="server" OnClick="btnActualizarEstatus_Click" />
    <asp:Button ID="btnZipandSend" runat="server" OnClick="btnZipandSend_Click" />
    <asp:HiddenField ID="hdnAux" runat="server" />
    <ajax:ModalPopupExtender ID="MP" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <dramwind:Dialog ID="dlgRFC" runat="server" />
    <asp:RadioButtonList ID="rblRFC" runat="server" OnSelectedIndexChanged="rblRFC_SelectedIndexChanged" />
    <asp:Button ID="btnApplyRFC" runat="server" />
</asp:Content>
