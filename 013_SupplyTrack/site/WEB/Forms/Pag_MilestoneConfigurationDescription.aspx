<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MilestoneConfigurationDescription" %>
<%-- Pag_MilestoneConfigurationDescription (module 18) --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:RadioButtonList ID="rblTipoOperacion" runat="server" OnChanged="rblTipoOperacion_Changed" />
    <asp:Label ID="lblSupplierCustomer" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acSupplierCustomer" runat="server" />
    <asp:Label ID="lblMessageInoundOutBound" runat="server" />
    <table><tr id="trGridEditDescriptions" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="UpdateGridItems" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdDescriptions" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdDescriptions_Databound" OnRowEditing="grdDescriptions_RowEditing" OnRowCancelingEdit="grdDescriptions_RowCancelingEdit" OnRowUpdating="grdDescriptions_RowUpdating" OnPageIndexChanging="grdDescriptions_PageIndexChanging" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
