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
    <dramwind:Dialog ID="dlgAlreadySent" runat="server">
    <asp:Label ID="Label2" runat="server" />
    <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinue_Click" />
    <input type="button" id="Button1" runat="server" />
    </dramwind:Dialog>
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:DropDownList ID="ddlDocType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDocType_SelectedIndexChanged" />
    <div id="lblDocs" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PurchaseInvoice %>" /> <uc:SupplyTrackAutocompleteAdd ID="acPurchaseInvoice" runat="server" OnSelect="Document_Select" WebServiceType="PurchaseInvoice" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PurchaseOrder %>" /> <uc:SupplyTrackAutocompleteAdd ID="acPurchaseOrder" runat="server" OnSelect="Document_Select" WebServiceType="PurchaseOrder" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportDocument %>" /> <uc:SupplyTrackAutocompleteAdd ID="acTransportDocument" runat="server" OnSelect="Document_Select" WebServiceType="TransportDocument" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, YMSReception %>" /> <uc:SupplyTrackAutocompleteAdd ID="acYMSReception" runat="server" OnSelect="Document_Select" WebServiceType="YMSReception" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReception %>" /> <uc:SupplyTrackAutocompleteAdd ID="acWMSReception" runat="server" OnSelect="Document_Select" WebServiceType="WMSReception" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PurchaseQuote %>" /> <uc:SupplyTrackAutocompleteAdd ID="acPurchaseQuote" runat="server" OnSelect="Document_Select" WebServiceType="PurchaseQuotation" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LogisticPurchaseOrder %>" /> <uc:SupplyTrackAutocompleteAdd ID="acLogisticPurchaseOrder" runat="server" OnSelect="Document_Select" WebServiceType="LogisticPurchaseOrder" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /> <uc:SupplyTrackAutocompleteAdd ID="acCargoRelease" runat="server" OnSelect="Document_Select" WebServiceType="CargoRelease" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LogisticBilling %>" /> <uc:SupplyTrackAutocompleteAdd ID="acLogisticBilling" runat="server" OnSelect="Document_Select" WebServiceType="LogisticBilling" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportExport %>" /> <uc:SupplyTrackAutocompleteAdd ID="acImportExport" runat="server" OnSelect="Document_Select" WebServiceType="ImportExport" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CertificateOfOrigin %>" /> <uc:SupplyTrackAutocompleteAdd ID="acOriginCertificate" runat="server" OnSelect="Document_Select" WebServiceType="CertificateOrigin" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SaleOrder %>" /> <uc:SupplyTrackAutocompleteAdd ID="acSaleOrder" runat="server" OnSelect="Document_Select" WebServiceType="SaleOrder" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SaleInvoice %>" /> <uc:SupplyTrackAutocompleteAdd ID="acSaleInvoice" runat="server" OnSelect="Document_Select" WebServiceType="SaleInvoice" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AffidavitOrigin %>" /> <uc:SupplyTrackAutocompleteAdd ID="acAffidavitOrigin" runat="server" OnSelect="Document_Select" WebServiceType="AffidavitOrigin" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExtraCharges %>" /> <uc:SupplyTrackAutocompleteAdd ID="acExtraCharges" runat="server" OnSelect="Document_Select" WebServiceType="LogisticBillingExtraCharges" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValueManifest %>" /> <uc:SupplyTrackAutocompleteAdd ID="acValueManifest" runat="server" OnSelect="Document_Select" WebServiceType="ValueManifest" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Attachments %>" /> <asp:DropDownList ID="ddlAttachments" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
    <uc:SupplyTrackAutocompleteAdd ID="aInv" runat="server" />
    <uc:SupplyTrackAutocompleteInvoiceByPedimento ID="aInvPed" runat="server" WebServiceType="SelectInvoiceByPedimentoWS" />
    <uc:SupplyTrackAutocompleteAdd ID="aInvAFI" runat="server" WebServiceType="SelectInvoiceByAFIWS" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AllDocuments %>" /> <asp:RadioButtonList ID="rblAllDocs" runat="server"><asp:ListItem Value="N" Selected="True" Text="<%$ Resources:SupplyTrack, No %>" /><asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, Yes %>" /></asp:RadioButtonList>
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
        <dramcale:Calendar ID="CalendarFecSalidaIni" runat="server" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="txtFechaInicial" ControlExtender="MaskedEditExtender1" Text="*" />
    <asp:Label ID="lblContainer" runat="server" Text="<%$ Resources:SupplyTrack, Container %>" />
    <uc:SupplyTrackAutocompleteAdd ID="aContainers" runat="server" WebServiceType="SelectContainerWS" />
    <table><tr id="trCheckBoxFilter" runat="server"><td></td></tr></table>
    <asp:Label ID="lblGetAttachments" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Filters %>" /> <asp:CheckBoxList ID="cblFilters" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cblFilters_SelectedIndexChanged" />
    <asp:Label ID="lblNotRelatedDocuments" runat="server" />
    <obougrid:Grid ID="obgDocuments" runat="server" AutoGenerateColumns="false" OnRowDataBound="obgDocuments_RowDataBound">
      <Columns>
        <obougrid:Column DataField="DocumentNumber" HeaderText="<%$ Resources:SupplyTrack, DocumentNumber %>"><TemplateSettings TemplateId="DocNumber" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Document %>" DataField="DocumentString"><TemplateSettings TemplateId="DocType" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Remove %>" DataField="DocumentID"><TemplateSettings TemplateId="Remove" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="DocumentID"><TemplateSettings TemplateId="IdDocument" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, DocumentType %>" DataField="DocumentType_String"><TemplateSettings TemplateId="DocTypeCode" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Generate %>" DataField="DocumentID"><TemplateSettings TemplateId="Generate" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="DocNumber" runat="server"><Template><asp:LinkButton ID="lkbDocument" runat="server" Text='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="DocType" runat="server"><Template><asp:Label ID="lblDocType" runat="server" Text='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="Remove" runat="server"><Template><asp:CheckBox ID="cbRemove" runat="server" /><asp:HiddenField ID="hdnIdDoc" runat="server" Value='<%# Container.Value %>' /><asp:HiddenField ID="hdnDocType" runat="server" Value='<%# DataBinder.Eval(Container.DataItem, "DocumentType_String") %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="IdDocument" runat="server"><Template><asp:Label ID="lblIdDocument" runat="server" Text='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="DocTypeCode" runat="server"><Template><asp:Label ID="lblDocTypeCode" runat="server" Text='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="Generate" runat="server"><Template><asp:CheckBox ID="cbGenerate" runat="server" /><asp:HiddenField ID="hdnIdDoc2" runat="server" Value='<%# Container.Value %>' /><asp:HiddenField ID="hdnDocType2" runat="server" Value='<%# DataBinder.Eval(Container.DataItem, "DocumentType_String") %>' /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:UpdatePanel ID="udpButtons1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnRemoveDocuments" Text="<%$ Resources:SupplyTrack, RemoveDocuments %>" runat="server" OnClick="btnRemoveDocuments_Click" />
    <asp:Button ID="btnGenerateDocuments" Text="<%$ Resources:SupplyTrack, GenerateDocuments %>" runat="server" OnClick="btnGenerateDocuments_Click" />
    <asp:UpdatePanel ID="upControls" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdDocumentsFiles" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdDocumentsFiles_RowDataBound">
        <Columns>
            <asp:BoundField DataField="AttachedType_String" HeaderText="<%$ Resources:SupplyTrack, AttachmentType %>" />
            <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, FileName %>"><ItemTemplate><asp:Button ID="btnFile" runat="server" Text='<%# Eval("FileName") %>' OnClientClick="return false;" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="DocumentNumber" HeaderText="<%$ Resources:SupplyTrack, DocumentNumber %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ID %>"><ItemTemplate><asp:Label ID="lblId" runat="server" Text='<%# Eval("IdAttachedFile") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Identifier %>"><ItemTemplate><asp:Label ID="lblFileGUID" runat="server" Text='<%# Eval("FileGUID") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblVUCEMMessages" runat="server" />
    <asp:Label ID="lblTransferenceMessages" runat="server" />
    <obougrid:Grid ID="grdDocFiles" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdDocFiles_RowDataBound">
      <Columns>
        <obougrid:Column DataField="AttachedType_String" HeaderText="<%$ Resources:SupplyTrack, AttachmentType %>"><TemplateSettings TemplateId="Clasification" /></obougrid:Column>
        <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>"><TemplateSettings TemplateId="Description" /></obougrid:Column>
        <obougrid:Column DataField="FileName" HeaderText="<%$ Resources:SupplyTrack, FileName %>"><TemplateSettings TemplateId="FileName" /></obougrid:Column>
        <obougrid:Column DataField="NumeroDocumento" HeaderText="<%$ Resources:SupplyTrack, DocumentNumber %>"><TemplateSettings TemplateId="NumeroDocumento" /></obougrid:Column>
        <obougrid:Column DataField="eDocument" HeaderText="<%$ Resources:SupplyTrack, EDocument %>"><TemplateSettings TemplateId="eDocument" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, DigitalizationStatus %>" DataField="StatusDigitalization"><TemplateSettings TemplateId="StatusVUCEM" /></obougrid:Column>
        <obougrid:Column DataField="IdAttachedFile" HeaderText=""><TemplateSettings TemplateId="XMLDownloadRequest" /></obougrid:Column>
        <obougrid:Column DataField="IdAttachedFile" HeaderText=""><TemplateSettings TemplateId="XMLDownload" /></obougrid:Column>
        <obougrid:Column DataField="IdAttachedFile" HeaderText=""><TemplateSettings TemplateId="AcuseDownload" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Select %>" DataField="FileGUID"><TemplateSettings TemplateId="Select" /></obougrid:Column>
        <obougrid:Column DataField="IdAttachedFile" HeaderText=""><TemplateSettings TemplateId="IdAttachedFile" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="FileGUID"><TemplateSettings TemplateId="FileGUID" /></obougrid:Column>
        <obougrid:Column DataField="Code" HeaderText="<%$ Resources:SupplyTrack, Code %>"><TemplateSettings TemplateId="Code" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="DocumentID"><TemplateSettings TemplateId="DocumentID" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="Clasification" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="Description" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="FileName" runat="server"><Template><a href='<%# "Pag_DownloadFile.aspx?GUID=" + DataBinder.Eval(Container.DataItem, "FileGUID") %>'><%# Container.Value %></a></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="NumeroDocumento" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="eDocument" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="StatusVUCEM" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="XMLDownloadRequest" runat="server"><Template><asp:LinkButton ID="lkbXMLDownloadRequest" Text="XML download request" runat="server" OnClick="lkbXMLDownloadRequest_Click" CommandArgument='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="XMLDownload" runat="server"><Template><asp:LinkButton ID="lkbXMLDownload" Text="XML download" runat="server" OnClick="lkbXMLDownload_Click" CommandArgument='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="AcuseDownload" runat="server"><Template><asp:LinkButton ID="lkbAcuseDownload" Text="<%$ Resources:SupplyTrack, DownloadAcknowledgment %>" runat="server" CommandArgument='<%# Container.Value %>' OnClick="lkbAcuseDownload_OnClick" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="Select" runat="server"><Template><asp:CheckBox ID="cbSelect" runat="server" /><asp:HiddenField ID="hdnGUID" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="IdAttachedFile" runat="server"><Template><asp:HiddenField ID="hdnIdAttachedFile" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="FileGUID" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="Code" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="DocumentID" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="HeaderSelectTemplate" runat="server"><Template></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="btnZip" Text="<%$ Resources:SupplyTrack, ZipFiles %>" runat="server" OnClick="btnZip_Click" />
    <asp:Button ID="btnDigitalizar" Text="<%$ Resources:SupplyTrack, Digitize %>" runat="server" OnClick="btnDigitalizar_Click" />
    <asp:Button ID="btnDigitalizarFielPedimento" Text="<%$ Resources:SupplyTrack, DigitizeWithPedimentoFIEL %>" runat="server" OnClick="btnDigitalizarFielPedimento_Click" />
    <asp:Button ID="btnActualizarEstatus" Text="<%$ Resources:SupplyTrack, UpdateStatus %>" runat="server" OnClick="btnActualizarEstatus_Click" />
    <asp:Button ID="btnZipandSend" Text="<%$ Resources:SupplyTrack, ZipAndSend %>" runat="server" OnClick="btnZipandSend_Click" />
    <asp:HiddenField ID="hdnAux" runat="server" />
    <ajax:ModalPopupExtender ID="MP" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <dramwind:Dialog ID="dlgRFC" runat="server" />
    RFC <asp:RadioButtonList ID="rblRFC" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblRFC_SelectedIndexChanged" />
    <asp:Button ID="btnApplyRFC" Text="<%$ Resources:SupplyTrack, ApplyRFC %>" runat="server" OnClick="btnDigitalizarFielPedimento_Click" />
</asp:Content>
