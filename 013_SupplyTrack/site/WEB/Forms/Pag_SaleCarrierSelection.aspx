<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SaleCarrierSelection" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchRelease" Src="~/WEB/UserControls/SupplyTrackSearchRelease.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchCargoRelease" Src="~/WEB/UserControls/SupplyTrackSearchCargoRelease.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchOrder" Src="~/WEB/UserControls/SupplyTrackSearchOrder.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%-- Pag_SaleCarrierSelection (module 12): the carrier chosen for releases, cargo releases and sale invoices of closed orders. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="h1Title" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearAllFilters_Click" />
    <asp:Label ID="lblErrors" runat="server" />
    <table><tr id="trRadioButtonRelease" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PickupType %>" /> <asp:RadioButtonList ID="rblPickupType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblPickupType_OnSelectedIndexChanged"><asp:ListItem Value="Company" Selected="True" Text="<%$ Resources:SupplyTrack, Company %>" /><asp:ListItem Value="CargoRelease" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /></asp:RadioButtonList>
    <asp:HiddenField ID="hdnRelease_Cargo" runat="server" />
    <table><tr id="trOptions" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Options %>" /> <asp:RadioButtonList ID="rblOptions" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblOptions_OnSelectedIndexChanged"><asp:ListItem Value="Release" Selected="True" Text="<%$ Resources:SupplyTrack, Release %>" /><asp:ListItem Value="OrderClosed" Text="<%$ Resources:SupplyTrack, OrderClosed %>" /></asp:RadioButtonList>
    <table><tr id="trFilters" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Release %>" /> <uc:SupplyTrackSearchRelease ID="ctrlSearchRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseDate %>" /> <asp:TextBox ID="txtReleaseDate" runat="server" />
    <dramcale:Calendar ID="dteRelease" runat="server" DatePickerMode="true" TextBoxId="txtReleaseDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeReleaseDate" runat="server" TargetControlID="txtReleaseDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <uc:SupplyTrackSearchLocation ID="ctrlSearchLocation" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmedDate %>" /> <asp:TextBox ID="txtConfirmedDate" runat="server" />
    <dramcale:Calendar ID="dteConfirmed" runat="server" DatePickerMode="true" TextBoxId="txtConfirmedDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtConfirmedDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <uc:SupplyTrackSearchPartModel ID="ctrlSearchPartModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="cmbFilterCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OnlyEditable %>" /> <asp:CheckBox ID="chkOnlyEditable" runat="server" />
    <asp:Button ID="btnApplyFilter" Text="<%$ Resources:SupplyTrack, ApplyFilter %>" runat="server" OnClick="btnApplyFilter_OnClick" />
    <table><tr id="trFiltersWarehouse" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /> <uc:SupplyTrackSearchCargoRelease ID="scCargoRelease" runat="server" OnValidated="scCargoRelease_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoReleaseDate %>" /> <asp:TextBox ID="txtCargoReleaseDate" runat="server" />
    <dramcale:Calendar ID="dteCargoRelease" runat="server" DatePickerMode="true" TextBoxId="txtCargoReleaseDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeCargoReleaseDate" runat="server" TargetControlID="txtCargoReleaseDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <uc:SupplyTrackSearchPartModel ID="ctrlSearchPartModelCargoRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmedDate %>" /> <asp:TextBox ID="txtConfirmedDateCargoRelease" runat="server" />
    <dramcale:Calendar ID="dteConfirmedCargoRelease" runat="server" DatePickerMode="true" TextBoxId="txtConfirmedDateCargoRelease" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender3" runat="server" TargetControlID="txtConfirmedDateCargoRelease" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <uc:SupplyTrackSearchLocation ID="stSearchLocationCargo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="cmbFilterCarrierCargoRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OnlyEditable %>" /> <asp:CheckBox ID="chkOnlyEditableCargoRelease" runat="server" />
    <asp:Button ID="btnApplyFilterCargoRelease" Text="<%$ Resources:SupplyTrack, ApplyFilter %>" runat="server" OnClick="btnApplyFilterCargoRelease_OnClick" />
    <table><tr id="trFiltersOrderClosed" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <uc:SupplyTrackSearchOrder ID="ctrlSearchOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="ctrlSearchInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <uc:SupplyTrackSearchLocation ID="ctrlSearchLocationOrderClosed" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliveryDate %>" /> <asp:TextBox ID="txtDeliveryDate" runat="server" />
    <dramcale:Calendar ID="calDeliveryDate" runat="server" DatePickerMode="true" TextBoxId="txtDeliveryDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeDeliveryDate" runat="server" TargetControlID="txtDeliveryDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="ddlCarrierOrderClosed" runat="server" />
    <asp:Button ID="btnApplyFilterOrderClosed" Text="<%$ Resources:SupplyTrack, ApplyFilter %>" runat="server" OnClick="btnApplyFilterOrderClosed_OnClick" />
    <table><tr id="trException" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddlCausa" runat="server" />
    <asp:CompareValidator ID="cmvCausa" runat="server" ControlToValidate="ddlCausa" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="DropDownCauseFactor" runat="server" />
    <asp:CompareValidator ID="CmvCauseFactor" runat="server" ControlToValidate="DropDownCauseFactor" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Critical %>" /> <asp:CheckBox ID="chkCritical" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservations" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    <asp:Label ID="lblMessageCritical" runat="server" />
    <table><tr id="trGrid" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdCarrierRelease" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdCarrierRelease_PageIndexChanging" OnRowCancelingEdit="grdCarrierRelease_RowCancelingEdit" OnRowEditing="grdCarrierRelease_RowEditing" OnRowUpdating="grdCarrierRelease_RowUpdating" OnRowDataBound="grdCarrierRelease_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ReleaseLineNumber %>"><ItemTemplate><%# Eval("IdReleaseDetail") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InternalReleaseNumber %>"><ItemTemplate><%# Eval("IdRelease") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CarrierNumber %>"><ItemTemplate><%# Eval("IdCarrier") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Exception %>"><ItemTemplate><asp:Button ID="BtnEx" Text="<%$ Resources:SupplyTrack, Exception %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" ReadOnly="true" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ReleaseDate %>"><ItemTemplate><%# Eval("ReleaseDate") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" ReadOnly="true" />
            <asp:BoundField DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" ReadOnly="true" />
            <asp:BoundField DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" ReadOnly="true" />
            <asp:BoundField DataField="CompaniaDestino" HeaderText="<%$ Resources:SupplyTrack, DestinationCompany %>" ReadOnly="true" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CarrierName %>"><ItemTemplate><%# Eval("CarrierName") %></ItemTemplate><EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="cmbSelectCarrier" runat="server" DataSource='<%# FillCarriers(false) %>' DataTextField="RazonSocial" DataValueField="IdEntidad" /></EditItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="ConfirmedDate" HeaderText="<%$ Resources:SupplyTrack, ConfirmedDate %>" DataFormatString="{0:d}" ReadOnly="true" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PackQuantity %>"><ItemTemplate><%# Eval("PackQty") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" /><asp:Label ID="lblMessageEdit" runat="server" Visible="false" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelEdit" Text="<%$ Resources:SupplyTrack, CancelEdit %>" runat="server" CommandName="Cancel" /></EditItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <table><tr id="trGridCargoRelease" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdCarrierCargoRelease" runat="server" AutoGenerateColumns="false" OnRowCancelingEdit="grdCarrierCargoRelease_RowCancelingEdit" OnRowEditing="grdCarrierCargoRelease_RowEditing" OnRowUpdating="grdCarrierCargoRelease_RowUpdating" OnRowDataBound="grdCarrierCargoRelease_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CargoReleaseLineNumber %>"><ItemTemplate><%# Eval("IdCargoReleaseDetail") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InternalCargoReleaseNumber %>"><ItemTemplate><%# Eval("IdCargoRelease") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CarrierNumber %>"><ItemTemplate><%# Eval("IdCarrier") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Exception %>"><ItemTemplate><asp:Button ID="BtnEx" Text="<%$ Resources:SupplyTrack, Exception %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CargoReleaseDate %>"><ItemTemplate><%# Eval("CargoReleaseDate", "{0:d}") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="CargoReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, CargoReleaseNumber %>" ReadOnly="true" />
            <asp:BoundField DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" ReadOnly="true" />
            <asp:BoundField DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" ReadOnly="true" />
            <asp:BoundField DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" ReadOnly="true" />
            <asp:BoundField DataField="Customer" HeaderText="<%$ Resources:SupplyTrack, Customer %>" ReadOnly="true" />
            <asp:BoundField DataField="CompaniaDestino" HeaderText="<%$ Resources:SupplyTrack, DestinationCompany %>" ReadOnly="true" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CarrierName %>"><ItemTemplate><%# Eval("CarrierName") %></ItemTemplate><EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="cmbSelectCarrierCargoRelease" runat="server" DataSource='<%# FillCarriers(false) %>' DataTextField="RazonSocial" DataValueField="IdEntidad" /></EditItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, CargoReleaseAuthorizationDate %>" DataField="AuthorizationcargoReleaseDate" DataFormatString="{0:d}" ReadOnly="true" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PackQuantity %>"><ItemTemplate><%# Eval("PackQty") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" /><asp:Label ID="lblMessageEdit" runat="server" Visible="false" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelEdit" Text="<%$ Resources:SupplyTrack, CancelEdit %>" runat="server" CommandName="Cancel" /></EditItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <table><tr id="trGridOrderClosed" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdCarrierOrderClosed" runat="server" AutoGenerateColumns="false" OnRowCancelingEdit="grdCarrierOrderClosed_RowCancelingEdit" OnRowEditing="grdCarrierOrderClosed_RowEditing" OnRowUpdating="grdCarrierOrderClosed_RowUpdating" OnRowDataBound="grdCarrierOrderClosed_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceLineNumber %>"><ItemTemplate><%# Eval("IdInvoiceDetail") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><%# Eval("InvoiceNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CarrierNumber %>"><ItemTemplate><%# Eval("IdCarrier") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PurchaseOrder %>"><ItemTemplate><%# Eval("PurchaseOrder") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InternalInvoiceNumber %>"><ItemTemplate><%# Eval("IdInvoice") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>"><ItemTemplate><%# Eval("InvoiceDate") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>"><ItemTemplate><%# Eval("NumeroParteCompania") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartDescription %>"><ItemTemplate><%# Eval("DescParte") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CarrierName %>"><ItemTemplate><%# Eval("CarrierName") %></ItemTemplate><EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="cmbSelectCarrier" runat="server" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DestinationCompany %>"><ItemTemplate><%# Eval("CompaniaDestino") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PackQuantity %>"><ItemTemplate><%# Eval("PackQty") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CarrierName %>"><ItemTemplate><%# Eval("CarrierName") %></ItemTemplate></asp:TemplateField>
            <asp:CommandField ShowEditButton="true" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
