<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PunctuateSupplier" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%-- Pag_PunctuateSupplier (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPrincipal" runat="server" OnLoad="udpPrincipal_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:Button ID="btnFullScreen" Text="<%$ Resources:SupplyTrack, FullScreen %>" runat="server" />
    <input type="button" id="btnExitFullScreen" value="<%$ Resources:SupplyTrack, ExitFullScreen %>" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:SupplyTrackSearchEntity ID="sseSupplier" runat="server" OnValidated="seSupplier_Validated" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Supplier %>" />
    <asp:Button ID="btnAddPunctuation" Text="<%$ Resources:SupplyTrack, AddPunctuation %>" runat="server" OnClick="btnAddPunctuation_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtComments" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddlCause" runat="server" />
</asp:Content>
