<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ShippingNoticeBeforeByRegion" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackFilterControl" Src="~/WEB/UserControls/SupplyTrackFilterControl.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="miScriptManager" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Region %>" /> <asp:RadioButtonList ID="rblRegion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblRegion_SelectedIndexChanged" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblDaysNotification" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DaysNotification %>" /> <asp:TextBox ID="txtDaysNotification" runat="server" />
    <asp:Label ID="lblDays" runat="server" />
    <asp:RegularExpressionValidator ID="revDaysNotification" runat="server" ControlToValidate="txtDaysNotification" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="rfvDaysNotification" runat="server" ControlToValidate="txtDaysNotification" Text="*" />
    <asp:Label ID="lblMensajes" runat="server" />
    <table><tr id="trHeaderFilters" runat="server"><td></td></tr></table>
    <asp:Label ID="lblHeaderInfo" runat="server" />
    <asp:UpdatePanel ID="udpGeneral" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lbSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierNumber %>" /> <uc:SupplyTrackFilterControl ID="FilterNumberSupplier" runat="server" Field="e.NumeroEntidad" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierName %>" /> <uc:SupplyTrackFilterControl ID="FilterNameSupplier" runat="server" Field="e.RazonSocial" />
    <asp:Label ID="lbPart" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompanyPartNumber %>" /> <uc:SupplyTrackFilterControl ID="FilterNumberPart" runat="server" Field="p.NumeroParteCompania" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <uc:SupplyTrackFilterControl ID="FilterDescriptionPart" runat="server" Field="p.DescParte" />
    <asp:Label ID="lbShippingNoticeBefore" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Days %>" /> <uc:SupplyTrackFilterControl ID="FilterDays" runat="server" Field="pp.DaysNotification" />
    <asp:RegularExpressionValidator ID="rxvFilterDays" runat="server" ControlToValidate="txtDaysNotification" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblMensajesFiltro" runat="server" />
    <asp:Button ID="ButtonSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:Label ID="lbRegisterFound" runat="server" />
    <%-- the check boxes and the supplier part's id btnApply_Click reads: SelectAll sets the days for every part the region
         and filters give, else each row checked --%>
    <asp:GridView ID="grdRegions" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdRegions_PageIndexChanging" OnRowDataBound="grdRegions_RowDataBound">
      <Columns>
        <asp:TemplateField><HeaderTemplate><asp:CheckBox ID="SelectAll" runat="server" onclick="SelectAllItems(this)" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="cbSelect" runat="server" /><asp:Label ID="lblIdParteProveedor" runat="server" Visible="false" Text='<%# Eval("IdParteProveedor") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="SupplierNumber" HeaderText="<%$ Resources:SupplyTrack, SupplierNumber %>" />
        <asp:BoundField DataField="SupplierData" HeaderText="<%$ Resources:SupplyTrack, SupplierName %>" />
        <asp:BoundField DataField="CompanyPartNumber" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundField DataField="SupplierPartNumber" HeaderText="<%$ Resources:SupplyTrack, SupplierPartNumber %>" />
        <asp:BoundField DataField="DaysNotification" HeaderText="<%$ Resources:SupplyTrack, Days %>" />
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" Visible="false" OnClick="btnApply_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function SelectAllItems(selectAll) {
    var boxes = selectAll.closest('table').querySelectorAll('input[name$="$cbSelect"]');
    for (var i = 0; i < boxes.length; i++) boxes[i].checked = selectAll.checked;
}
function ChecarItems(checkBox, selectAllId, gridId) {
    var boxes = document.getElementById(gridId).querySelectorAll('input[name$="$cbSelect"]'), all = true;
    for (var i = 0; i < boxes.length; i++) all = all && boxes[i].checked;
    document.getElementById(selectAllId).checked = all;
}
</script>
</asp:Content>
