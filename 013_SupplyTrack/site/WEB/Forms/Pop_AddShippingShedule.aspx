<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddShippingShedule" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="upd" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnCerrar" value="Cerrar" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:Label ID="lblPart" runat="server" />
    <asp:Label ID="lblOrigin" runat="server" />
    <asp:Label ID="lblDestination" runat="server" />
    <asp:GridView ID="grdShippingShedule" runat="server" AutoGenerateColumns="true" OnRowCommand="grdShippingShedule_RowCommand" OnRowEditing="grdShippingShedule_RowEditing" OnCancelingEdit="grdShippingShedule_CancelingEdit" OnRowUpdating="grdShippingShedule_RowUpdating" />
    <asp:UpdatePanel ID="udpSearchRelease" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:UpdatePanel ID="udpMessages" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrors" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
