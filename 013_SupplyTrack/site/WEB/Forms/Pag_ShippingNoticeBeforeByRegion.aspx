<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ShippingNoticeBeforeByRegion" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackFilterControl" Src="~/WEB/UserControls/SupplyTrackFilterControl.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="miScriptManager" runat="server" />
    <asp:Button ID="btnClearFields" Text="Clear fields" runat="server" OnClick="btnClearFields_Click" />
    Region <asp:RadioButtonList ID="rblRegion" runat="server" OnSelectedIndexChanged="rblRegion_SelectedIndexChanged" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblDaysNotification" runat="server" />
    Days notification <asp:TextBox ID="txtDaysNotification" runat="server" />
    <asp:Label ID="lblDays" runat="server" />
    <asp:RegularExpressionValidator ID="revDaysNotification" runat="server" ControlToValidate="txtDaysNotification" ValidationExpression=".*" />
    <asp:RequiredFieldValidator ID="rfvDaysNotification" runat="server" ControlToValidate="txtDaysNotification" />
    <asp:Label ID="lblMensajes" runat="server" />
    <table><tr id="trHeaderFilters" runat="server"><td></td></tr></table>
    <asp:Label ID="lblHeaderInfo" runat="server" />
    <asp:UpdatePanel ID="udpGeneral" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lbSupplier" runat="server" />
    <uc:SupplyTrackFilterControl ID="FilterNumberSupplier" runat="server" />
    Filter name supplier <uc:SupplyTrackFilterControl ID="FilterNameSupplier" runat="server" />
    <asp:Label ID="lbPart" runat="server" />
    Filter number part <uc:SupplyTrackFilterControl ID="FilterNumberPart" runat="server" />
    Filter description part <uc:SupplyTrackFilterControl ID="FilterDescriptionPart" runat="server" />
    <asp:Label ID="lbShippingNoticeBefore" runat="server" />
    Filter days <uc:SupplyTrackFilterControl ID="FilterDays" runat="server" />
    <asp:RegularExpressionValidator ID="rxvFilterDays" runat="server" ControlToValidate="txtDaysNotification" ValidationExpression=".*" />
    <asp:Label ID="lblMensajesFiltro" runat="server" />
    <asp:Button ID="ButtonSearch" Text="Search" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lbRegisterFound" runat="server" />
    <asp:GridView ID="grdRegions" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdRegions_PageIndexChanging" OnRowDataBound="grdRegions_RowDataBound" />
    <asp:Button ID="btnApply" Text="Apply" runat="server" OnClick="btnApply_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function ChecarItems(checkBox, selectAllId, gridId) {
    var boxes = document.getElementById(gridId).querySelectorAll('input[id$="cbSelect"]'), all = true;
    for (var i = 0; i < boxes.length; i++) all = all && boxes[i].checked;
    document.getElementById(selectAllId).checked = all;
}
</script>
</asp:Content>
