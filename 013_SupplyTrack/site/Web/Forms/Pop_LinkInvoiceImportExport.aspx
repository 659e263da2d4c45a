<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_LinkInvoiceImportExport" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pop_LinkInvoiceImportExport (module 10): links invoices to a pedimento (opened from Prepedimento). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <input type="button" id="btnCerrar" runat="server" />
    <asp:UpdatePanel ID="udp" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdUnlinkedItems" runat="server" AutoGenerateColumns="true" />
    <asp:Button ID="btnAplicarLiga" runat="server" />
    <asp:Label ID="lblEror" runat="server" />
    <asp:Button ID="btnUnLink" runat="server" />
    <asp:Label ID="lblModifiedWarning" runat="server" />
    <asp:HiddenField ID="hdnSelectedIdDetallePrepedimento" runat="server" />
    <asp:UpdatePanel ID="udpSelectDescriptions" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgSelectDescriptions" runat="server" />
    <asp:Label ID="Instruccion" runat="server" />
    <asp:Repeater ID="Repeater1" runat="server" />
    <asp:Button ID="btnAplicarDiferentesDescripciones" runat="server" OnClick="btnAplicarDiferentesDescripciones_OnClick" />
    <asp:Button ID="btnCancelarDiferentesDescripciones" runat="server" OnClick="btnCancelarDiferentesDescripciones_OnClick" />
    <uc:ModalProgress ID="ModalProgress" runat="server" />
    <dramwind:Dialog ID="dlgAvailableItems" runat="server" />
    <asp:GridView ID="grdAvailableItemsToLink" runat="server" AutoGenerateColumns="true" OnRowCreated="grdAvailableItemsToLink_OnRowCreated" />
    <asp:Button ID="btnLink" runat="server" />
    <asp:Button ID="btnCancel" runat="server" />
</asp:Content>
