<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_LoadCfdi" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- Pag_LoadCfdi (module 12): a CFDI's XML and PDF loaded; the CFDIs still to complete as invoices. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:HiddenField ID="hdnSerie" runat="server" />
    <asp:HiddenField ID="hdnInvoiceNumber" runat="server" />
    <asp:HiddenField ID="hdnCompany" runat="server" />
    <asp:HiddenField ID="hdnSupplier" runat="server" />
    <asp:Label ID="lblCfdi" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <div id="lblDatosEntidadDespacho" runat="server"></div>
    <input type="hidden" id="txtIdEntidadDespacho" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UploadFile %>" /> <asp:FileUpload ID="txtUploadFile" runat="server" />
    <asp:Label ID="lblAttachmentType" runat="server" />
    <asp:DropDownList ID="ddlAttachmentType" runat="server" />
    <asp:CompareValidator ID="cvAttachmentType" runat="server" ControlToValidate="ddlAttachmentType" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Button ID="btnLoadFile" Text="<%$ Resources:SupplyTrack, LoadFile %>" runat="server" OnClick="btnLoadFile_Click" />
    <asp:GridView ID="grdPdf" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Invoice %>"><ItemTemplate><asp:Label ID="lblInvoice" runat="server" Text='<%# Eval("invoice") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DigitalSeal %>"><ItemTemplate><asp:TextBox ID="lblSello" runat="server" Text='<%# Eval("sello") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, File %>"><ItemTemplate><asp:FileUpload ID="btnSearch" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AttachmentType %>" /> <asp:DropDownList ID="ddlAttachmentTypePDF" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, FileName %>"><ItemTemplate><asp:Label ID="lblArchivo" runat="server" Text='<%# Eval("archivo") %>' /><asp:Label ID="lbl1" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnPdf" Text="<%$ Resources:SupplyTrack, LoadPDF %>" runat="server" OnClick="btnPdf_Click" />
    <asp:Literal ID="xmlLiteral" runat="server" />
    <asp:Label ID="lbMessageError" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="ctrlSearchInvoice" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Invoice %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customer %>" /> <uc:SupplyTrackSearchEntity ID="ctrlSearchCustomer" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtDate1" runat="server" />
    <ajax:MaskedEditExtender ID="mskInitialDate" runat="server" TargetControlID="txtDate1" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="dteDate" runat="server" DatePickerMode="true" TextBoxId="txtDate1" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="mskInitialDate" ControlToValidate="txtDate1" Text="*" />
    <asp:Button ID="btnSearchCfdi" Text="<%$ Resources:SupplyTrack, SearchCFDI %>" runat="server" OnClick="btnSearchCFDI_Click" />
    <asp:GridView ID="grdInvoice" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyNames="IdInvoiceCFD" OnPageIndexChanging="grdInvoice_PageIndexChanging" OnRowEditing="grdInvoice_RowEditing">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="cbSelect" runat="server" /><asp:Label ID="lblIdInvoiceCFD" runat="server" Text='<%# Eval("IdInvoiceCFD") %>' Visible="false" /><asp:Label ID="lblService" runat="server" Text='<%# Eval("Service") %>' Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Serie" HeaderText="<%$ Resources:SupplyTrack, Series %>" />
            <asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="Supplier" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
            <asp:BoundField DataField="Company" HeaderText="<%$ Resources:SupplyTrack, Company %>" />
            <asp:BoundField DataField="Date" DataFormatString="{0:d}" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <asp:BoundField DataField="Currency" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
            <asp:CommandField ShowEditButton="true" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
