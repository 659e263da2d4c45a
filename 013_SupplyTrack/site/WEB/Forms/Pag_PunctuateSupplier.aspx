<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PunctuateSupplier" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%-- Pag_PunctuateSupplier (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPrincipal" runat="server" OnLoad="udpPrincipal_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnClearFields" runat="server" OnClick="btnClearFields_Click" />
    <asp:Button ID="btnFullScreen" runat="server" />
    <input type="button" id="btnExitFullScreen" runat="server" />
    <input type="button" id="btnClose" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:SupplyTrackSearchEntity ID="sseSupplier" runat="server" />
    <asp:Button ID="btnAddPunctuation" runat="server" OnClick="btnAddPunctuation_Click" />
    <asp:TextBox ID="txtComments" runat="server" />
    <asp:DropDownList ID="ddlCause" runat="server" />
</asp:Content>
