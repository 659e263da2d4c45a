<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AttachFile" %>
<%-- Pag_AttachFile (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteInvoiceByPedimento" Src="~/WEB/UserControls/SupplyTrackAutocompleteInvoiceByPedimento.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <asp:HiddenField ID="MessagesIDsforInterval" runat="server" />
    <asp:HiddenField ID="UserEmail" runat="server" />
    <asp:HiddenField ID="hdnMessageId" runat="server" />
    <asp:HiddenField ID="hdnImageUpload" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnNew" value="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" onserverclick="btnNew_Click" />
    <asp:Label ID="lblError" runat="server" />
    <table><tr id="trLoad" runat="server"><td>
    <div id="divLoad" runat="server" visible="false">
        <asp:Label ID="lblfile" runat="server" />
        <table>
            <tr id="File1" runat="server"><td><asp:FileUpload ID="fuFile" runat="server" /><asp:RequiredFieldValidator ID="rfvFile" runat="server" ControlToValidate="fuFile" Text="*" /></td></tr>
            <tr id="File2" runat="server"><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, File %>" /> <asp:FileUpload ID="fuFile2" runat="server" /><asp:RequiredFieldValidator ID="rfvFile2" runat="server" ControlToValidate="fuFile2" Text="*" /></td></tr>
        </table>
        <asp:Label ID="lblFormato" runat="server" />
    <asp:Label ID="lblDescription" runat="server" />
    <asp:TextBox ID="txtDescription" runat="server" />
    <input type="button" id="btnViewViewDocumentaryAuditReport" value="<%$ Resources:SupplyTrack, ViewDocumentaryAuditReport %>" runat="server" CausesValidation="false" onserverclick="btnViewViewDocumentaryAuditReport_Click" />
    <asp:Label ID="lblDocumentType" runat="server" />
    <asp:DropDownList ID="ddlDocumentType" runat="server" />
    <asp:CompareValidator ID="cvDocumentType" runat="server" ControlToValidate="ddlDocumentType" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Label ID="lblCompartir" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Share %>" /> <asp:RadioButtonList ID="rblCompartir" runat="server" />
    <asp:Label ID="lblComentario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comment %>" /> <asp:TextBox ID="txtComentario" runat="server" />
    </div>
    </td></tr></table>
    <asp:Label ID="lblMessageAvailableDocuments" runat="server" />
    <asp:Label ID="lbMessageError" runat="server" />
    <asp:HiddenField ID="hdnIdDocument" runat="server" />
    <asp:HiddenField ID="hdnDocumentType" runat="server" />
    <asp:GridView ID="grdFiles" runat="server" AutoGenerateColumns="false" DataKeyNames="FileGUID" OnRowCommand="grdFiles_RowCommand" OnSelectedIndexChanged="grdFiles_SelectedIndexChanged" OnRowDataBound="grdFiles_RowDataBound">
        <Columns>
            <asp:BoundField DataField="AttachedType_String" HeaderText="<%$ Resources:SupplyTrack, DocumentType %>" />
            <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, File %>"><ItemTemplate><a id="idFile" runat="server" href='<%# "Pag_DownloadFile.aspx?GUID=" + Eval("FileGUID") %>'><%# Eval("FileName") %></a></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><asp:CheckBox ID="cbDelete" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RelatedInvoices %>"><ItemTemplate><asp:Button ID="btnRelatedInvoice" Text="<%$ Resources:SupplyTrack, RelatedInvoices %>" runat="server" CommandName="RelatedInvoice" CommandArgument='<%# Eval("FileGUID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Share %>"><ItemTemplate><asp:Image ID="imgCompartir" runat="server" /><asp:HiddenField ID="hdnImageData" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" Visible="false" OnClick="btnApply_Click" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <dramwind:Dialog ID="dlgRlatedInvoice" runat="server">
    <asp:Label ID="lblRIDT" runat="server" />
    <asp:GridView ID="grdRlatedInvoice" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnPageIndexChanging="grdRlatedInvoiceIndexChanged" OnRowUpdating="grdRlatedInvoiceRowUpdating" OnRowDeleting="grdRlatedInvoiceRowDeleting" OnRowCancelingEdit="grdRlatedInvoiceCancelCommand">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Invoice %>">
                <ItemTemplate><asp:Label ID="lblAttFI" runat="server" Visible="false" Text='<%# Eval("NumeroFactura") %>' /><%# Convert.ToString(Eval("NumeroFactura")).Split('|')[0] %><asp:Button ID="btnDeleteAT" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" /></ItemTemplate>
                <FooterTemplate><uc:SupplyTrackAutocompleteInvoiceByPedimento ID="idFacturaByPedimento" runat="server" WebServiceType="SelectInvoiceByPedimentoWS" /><asp:Button ID="btnAddAT" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="On_clickBtnAddAT" /><asp:Button ID="btnApplyAT" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="On_clickBtnApplyAT" /><asp:Button ID="btnCancelAT" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="On_clickBtnCancel" /></FooterTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgCompartir" runat="server" />
    <asp:Label ID="lblComentarioModal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comment %>" /> <asp:TextBox ID="txtComentarioModal" runat="server" />
    <asp:Button ID="btnCompartirModal" Text="<%$ Resources:SupplyTrack, Share %>" runat="server" />
</asp:Content>
