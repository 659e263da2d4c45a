<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddInvoiceDetailFromOrderService" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramspli" Namespace="DrameTec.Splitter2" Assembly="DrameTec.Splitter2" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBL" Src="~/WEB/UserControls/SupplyTrackSearchBL.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchCargoRelease" Src="~/WEB/UserControls/SupplyTrackSearchCargoRelease.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPedimento" Src="~/WEB/UserControls/SupplyTrackSearchPedimento.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchWMSReception" Src="~/WEB/UserControls/SupplyTrackSearchWMSReception.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchTPSInvoice" Src="~/WEB/UserControls/SupplyTrackSearchTPSInvoice.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInsurance" Src="~/WEB/UserControls/SupplyTrackSearchInsurance.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <%-- the select check boxes' text is the order line's id their handlers parse (int.Parse(cb.Text)): kept, not shown --%>
    <style type="text/css">.stIdText label { display: none; }</style>
    <asp:GridView ID="grdPurchaseOrderDetails" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPurchaseOrderDetails_OnRowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Select %>"><ItemTemplate>
          <asp:CheckBox ID="cbSelect_grdPurchaseOrderDetails" CssClass="stIdText" runat="server" AutoPostBack="true" OnCheckedChanged="cbSelect_grdPurchaseOrderDetails_OnCheckedChanged" Text='<%# Eval("IdOrderDetail") %>' />
          <asp:Label ID="lblIdOrderDetail" runat="server" Visible="false" Text='<%# Eval("IdOrderDetail") %>' />
        </ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="OrderNumber" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:BoundField DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundField DataField="PendingQuantity" HeaderText="<%$ Resources:SupplyTrack, PendingQuantity %>" />
        <asp:BoundField DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
      </Columns>
    </asp:GridView>
    <asp:GridView ID="grdPurchaseOrderDetailsSelected" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPurchaseOrderDetailsSelected_OnRowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Select %>"><ItemTemplate>
          <asp:CheckBox ID="cbSelect_grdPurchaseOrderDetailsSelected" CssClass="stIdText" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="cbSelect_grdPurchaseOrderDetailsSelected_OnCheckedChanged" Text='<%# Eval("IdOrderDetail") %>' />
          <asp:Label ID="lblIdOrderDetail" runat="server" Visible="false" Text='<%# Eval("IdOrderDetail") %>' />
          <asp:Label ID="lblItem" runat="server" Visible="false" Text='<%# Eval("Item") %>' />
          <asp:Label ID="lblIdPart" runat="server" Visible="false" Text='<%# Eval("IdPart") %>' />
          <asp:Label ID="lblIdService" runat="server" Visible="false" Text='<%# Eval("IdService") %>' />
          <asp:Label ID="lblIdAnexo" runat="server" Visible="false" Text='<%# Eval("IdAnexo") %>' />
          <asp:Label ID="lblIdCurrency" runat="server" Visible="false" Text='<%# Eval("IdCurrency") %>' />
          <asp:Label ID="lblIdTax" runat="server" Visible="false" Text='<%# Eval("IdTax") %>' />
          <asp:Label ID="lblTaxes" runat="server" Visible="false" Text='<%# Eval("Tax") %>' />
          <asp:Label ID="lblDate" runat="server" Visible="false" Text='<%# Eval("Date") %>' />
        </ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="OrderNumber" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <asp:BoundField DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate>
          <asp:TextBox ID="txtAmount" runat="server" />
          <asp:Label ID="lblAmmount" runat="server" />
        </ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>"><ItemTemplate>
          <asp:TextBox ID="txtUnitaryPrice" runat="server" />
        </ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, MethodType %>"><ItemTemplate>
          <asp:DropDownList ID="cmbMethodType" runat="server" />
          <div id="divInsurance" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Insurance %>" /> <uc:SupplyTrackSearchInsurance ID="ssInsurance" runat="server" OnValidated="ssInsurance_Validated" /></div>
          <div id="divTPSInvoice" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TPSInvoice %>" /> <uc:SupplyTrackSearchTPSInvoice ID="ssTPSInvoice" runat="server" OnValidated="ssTPSInvoice_Validated" /></div>
          <div id="divBL" runat="server">BL <uc:SupplyTrackSearchBL ID="ssBL" runat="server" OnValidated="ssBL_Validated" /></div>
          <div id="divPedimento" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <uc:SupplyTrackSearchPedimento ID="ssPedimento" runat="server" OnValidated="ssPedimento_Validated" /></div>
          <div id="divInvoice" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="ssInvoice" runat="server" OnValidated="ssInvoice_Validated" /></div>
          <div id="divWMSReception" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reception %>" /> <uc:SupplyTrackSearchWMSReception ID="ssReception" runat="server" OnValidated="swrReception_Validated" /></div>
          <div id="divCargoRelease" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /> <uc:SupplyTrackSearchCargoRelease ID="ssCargoRelease" runat="server" OnValidated="scrCargoReleaseRejected" /></div>
        </ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <obougrid:Grid ID="grdPurchaseOrders" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdPurchaseOrders_Select">
      <Columns>
        <obougrid:Column DataField="IdOrder" Visible="false" />
        <obougrid:Column DataField="OrderNumber" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
      </Columns>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnOptOrderService" runat="server" />
    <asp:Label ID="lblErrorMessage" runat="server" />
    <dramspli:HorizontalSplitter ID="splFindPart" runat="server" />
    <table><tr><td id="tdSearchOrder" runat="server"></td></tr></table>
    <table><tr><td id="tdSearchService" runat="server"></td></tr></table>
    <asp:TextBox ID="txtSearchOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchService %>" /> <asp:TextBox ID="txtSearchService" runat="server" />
    <input type="button" id="btnSaveOrderItems" value="<%= GetGlobalResourceObject("SupplyTrack", "SaveOrderItems") %>" onclick="if (window.__doPostBack) __doPostBack('SaveOrderItems', '')" />
<script type="text/javascript">
function cmbMethodType_OnClientChange(combo) {
    var row = combo.closest('tr'), amount = row.querySelector('input[id$="txtAmount"]');
    if (amount) amount.disabled = combo.value != 'NotRelated';
    var divs = { Insurance: 'divInsurance', TPSInvoice: 'divTPSInvoice', BL: 'divBL', Pedimento: 'divPedimento', Invoice: 'divInvoice', Storage: 'divWMSReception', CargoRelease: 'divCargoRelease' };
    for (var t in divs) { var div = row.querySelector('div[id*="' + divs[t] + '"]'); if (div) div.style.display = combo.value == t ? 'inline' : 'none'; }
}
window.addEventListener('load', function () { [].forEach.call(document.querySelectorAll('select[id*="cmbMethodType"]'), cmbMethodType_OnClientChange); });
</script>
</asp:Content>
