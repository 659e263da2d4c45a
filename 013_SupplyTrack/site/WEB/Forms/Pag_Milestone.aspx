<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_Milestone" %>
<%-- Pag_Milestone (module 18): a milestone of a document: the document type, the document and its location; Apply only for right 1339. --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="suppcont" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <asp:UpdatePanel ID="pnlMilestone" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentType %>" /> <asp:DropDownList ID="ddlDocumentType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDocumentType_SelectedIndexChange" />
    <asp:CompareValidator ID="vldDocType" runat="server" ControlToValidate="ddlDocumentType" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocNumber %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtDocNumber" runat="server" OnSelect="txtDocNumber_Select" />
    <asp:Label ID="lblCodeMilestone" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtLocation" runat="server" WebServiceType="Ciudades" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Notes %>" /> <asp:TextBox ID="txtNotes" runat="server" />
    <asp:Label ID="lblCountCharacters" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <suppcont:ScriptSection ID="scriptsaction2" runat="server" />
    <suppcont:ScriptSection ID="ScriptSection1" runat="server" />
</asp:Content>
