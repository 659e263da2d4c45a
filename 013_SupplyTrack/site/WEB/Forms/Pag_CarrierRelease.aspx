<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CarrierRelease" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchRelease" Src="~/WEB/UserControls/SupplyTrackSearchRelease.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchCargoRelease" Src="~/WEB/UserControls/SupplyTrackSearchCargoRelease.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchOrder" Src="~/WEB/UserControls/SupplyTrackSearchOrder.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%-- Pag_CarrierRelease (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="h1Title" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearAllFilters_Click" />
    <asp:Label ID="lblErrors" runat="server" />
    <table><tr id="trRadioButtonRelease" runat="server"><td>
    <asp:RadioButtonList ID="rblPickupType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblPickupType_OnSelectedIndexChanged"><asp:ListItem Value="Supplier" Text="<%$ Resources:SupplyTrack, Supplier %>" Selected="True" /><asp:ListItem Value="Warehouse" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /></asp:RadioButtonList>
    </td></tr></table>
    <asp:HiddenField ID="hdnRelease_Cargo" runat="server" Value="release" />
    <table><tr id="trOptions" runat="server"><td>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Options %>" /> <asp:RadioButtonList ID="rblOptions" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblOptions_OnSelectedIndexChanged"><asp:ListItem Value="Release" Text="<%$ Resources:SupplyTrack, Release %>" Selected="True" /><asp:ListItem Value="OrderClosed" Text="<%$ Resources:SupplyTrack, OrderClosed %>" /></asp:RadioButtonList>
    </td></tr></table>
    <table><tr id="trFilters" runat="server"><td>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Release %>" /> <uc:SupplyTrackSearchRelease ID="ctrlSearchRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseDate %>" /> <asp:TextBox ID="txtReleaseDate" runat="server" />
    <dramcale:Calendar ID="dteRelease" runat="server" DatePickerMode="true" TextBoxId="txtReleaseDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeReleaseDate" runat="server" TargetControlID="txtReleaseDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmedDate %>" /> <asp:TextBox ID="txtConfirmedDate" runat="server" />
    <dramcale:Calendar ID="dteConfirmed" runat="server" DatePickerMode="true" TextBoxId="txtConfirmedDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtConfirmedDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <uc:SupplyTrackSearchPartModel ID="ctrlSearchPartModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="cmbFilterCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:TextBox ID="txtUbicacion" runat="server" />
    <asp:Button ID="btnValUbicacion" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacion_Click" />
    <input type="button" id="btnUbicacionEmb" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="stOpenWindow('../../Formas/ConsultarUbicaciones.aspx?SearchDestinyForCarrierRelease=true&amp;Funcion=getDestinyLocation', 800, 500)" />
    <asp:Label ID="lblDestinyLocationDesc" runat="server" />
    <asp:HiddenField ID="hdnIdUbicacionDestino" runat="server" Value="-1" />
    <asp:CheckBox ID="chkOnlyEditable" runat="server" />
    <asp:Button ID="btnApplyFilter" Text="<%$ Resources:SupplyTrack, ApplyFilter %>" runat="server" OnClick="btnApplyFilter_OnClick" />
    <asp:Label ID="lblNoChecked" runat="server" />
    </td></tr></table>
    <table><tr id="trFiltersWarehouse" runat="server" Visible="false"><td>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /> <uc:SupplyTrackSearchCargoRelease ID="scCargoRelease" runat="server" OnValidated="scCargoRelease_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoReleaseDate %>" /> <asp:TextBox ID="txtCargoReleaseDate" runat="server" />
    <dramcale:Calendar ID="dteCargoRelease" runat="server" DatePickerMode="true" TextBoxId="txtCargoReleaseDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeCargoReleaseDate" runat="server" TargetControlID="txtCargoReleaseDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplierCargoRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmedDate %>" /> <asp:TextBox ID="txtConfirmedDateCargoRelease" runat="server" />
    <dramcale:Calendar ID="dteConfirmedCargoRelease" runat="server" DatePickerMode="true" TextBoxId="txtConfirmedDateCargoRelease" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender3" runat="server" TargetControlID="txtConfirmedDateCargoRelease" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <uc:SupplyTrackSearchPartModel ID="ctrlSearchPartModelCargoRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescriptionCargoRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="cmbFilterCarrierCargoRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:TextBox ID="txtUbicacionCargoRelease" runat="server" />
    <asp:Button ID="btnValUbicacionCargoRelease" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacionCargoRelease_Click" />
    <input type="button" id="btnUbicacionEmbCargoRelease" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="stOpenWindow('../../Formas/ConsultarUbicaciones.aspx?SearchDestinyForCarrierRelease=true&amp;Funcion=getDestinyLocationCargoRelease', 800, 500)" />
    <asp:Label ID="lblDestinyLocationDescCargoRelease" runat="server" />
    <asp:HiddenField ID="hdnIdUbicacionDestinoCargoRelease" runat="server" Value="-1" />
    <asp:CheckBox ID="chkOnlyEditableCargoRelease" runat="server" />
    <asp:Button ID="btnApplyFilterCargoRelease" Text="<%$ Resources:SupplyTrack, ApplyFilter %>" runat="server" OnClick="btnApplyFilterCargoRelease_OnClick" />
    </td></tr></table>
    <table><tr id="trFiltersOrderClosed" runat="server" Visible="false"><td>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <uc:SupplyTrackSearchOrder ID="ctrlSearchOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="ctrlSearchInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplierOrderClosed" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <uc:SupplyTrackSearchLocation ID="ctrlSearchLocationOrderClosed" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="ddlCarrierOrderClosed" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliveryDate %>" /> <asp:TextBox ID="txtDeliveryDate" runat="server" />
    <dramcale:Calendar ID="calDeliveryDate" runat="server" DatePickerMode="true" TextBoxId="txtDeliveryDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeDeliveryDate" runat="server" TargetControlID="txtDeliveryDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Button ID="btnApplyFilterOrderClosed" Text="<%$ Resources:SupplyTrack, ApplyFilter %>" runat="server" OnClick="btnApplyFilterOrderClosed_OnClick" />
    </td></tr></table>
    <table><tr id="trException" runat="server" Visible="false"><td>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddlCausa" runat="server" />
    <asp:CompareValidator ID="cmvCausa" runat="server" ControlToValidate="ddlCausa" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="DropDownCauseFactor" runat="server" />
    <asp:CompareValidator ID="CmvCauseFactor" runat="server" ControlToValidate="DropDownCauseFactor" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Critical %>" /> <asp:CheckBox ID="chkCritical" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservations" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelException_Click" />
    <asp:Label ID="lblMessageCritical" runat="server" />
    </td></tr></table>
    <table><tr id="trGrid" runat="server"><td>
    <asp:GridView ID="grdCarrierRelease" runat="server" AutoGenerateColumns="false" OnRowEditing="grdCarrierRelease_RowEditing" OnRowUpdating="grdCarrierRelease_RowUpdating" OnRowCancelingEdit="grdCarrierRelease_RowCancelingEdit" OnPageIndexChanging="grdCarrierRelease_PageIndexChanging" OnRowDataBound="grdCarrierRelease_RowDataBound">
        <Columns>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdReleaseDetail") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdRelease") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdCarrier") %><asp:Label ID="lblIdCarrier" runat="server" Visible="false" Text='<%# Eval("IdCarrier") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Exception %>"><ItemTemplate><asp:Button ID="BtnEx" Text="<%$ Resources:SupplyTrack, Exception %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>"><ItemTemplate><%# Eval("ReleaseNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ReleaseDate %>"><ItemTemplate><%# Eval("ReleaseDate") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartNumber %>"><ItemTemplate><%# Eval("NumeroParteCompania") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><%# Eval("DescParte") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Supplier %>"><ItemTemplate><%# Eval("Proveedor") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Destination %>"><ItemTemplate><%# Eval("CompaniaDestino") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><%# Eval("PackQty") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, AssignedCarrier %>"><ItemTemplate><asp:Label ID="lblCarrierName" runat="server" Text='<%# Eval("CarrierName") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Carrier %>"><ItemTemplate><asp:DropDownList ID="cmbSelectCarrier" runat="server" DataSource='<%# FillCarriers(false) %>' DataTextField="RazonSocial" DataValueField="IdEntidad" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Edit %>"><ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" /><asp:Label ID="lblMessageEdit" runat="server" Visible="false" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelEdit" Text="<%$ Resources:SupplyTrack, CancelEdit %>" runat="server" CommandName="Cancel" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PickupRequest %>"><ItemTemplate><asp:Label ID="lblPickupRequest" runat="server" Text='<%# Eval("IdPickupRequest") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Select %>"><ItemTemplate><asp:CheckBox ID="CheckBoxSelect" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    </td></tr></table>
    <table><tr id="trGridCargoRelease" runat="server" Visible="false"><td>
    <asp:GridView ID="grdCarrierCargoRelease" runat="server" AutoGenerateColumns="false" OnRowCancelingEdit="grdCarrierCargoRelease_RowCancelingEdit" OnRowEditing="grdCarrierCargoRelease_RowEditing" OnRowUpdating="grdCarrierCargoRelease_RowUpdating" OnPageIndexChanging="grdCarrierCargoRelease_PageIndexChanging" OnRowCommand="grdCarrierCargoRelease_RowCommand" OnRowDataBound="grdCarrierCargoRelease_RowDataBound">
        <Columns>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdCargoReleaseDetail") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CargoReleaseNumber %>"><ItemTemplate><%# Eval("CargoReleaseNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdCarrier") ?? -1 %><asp:Label ID="lblIdCarrier" runat="server" Visible="false" Text='<%# Eval("IdCarrier") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Exception %>"><ItemTemplate><asp:Button ID="BtnEx" Text="<%$ Resources:SupplyTrack, Exception %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>"><ItemTemplate><%# Eval("Item") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>"><ItemTemplate><%# Eval("EquipmentNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartNumber %>"><ItemTemplate><%# Eval("PartModelNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><%# Eval("PartModelDescription") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SupplierCustomer %>"><ItemTemplate><%# Eval("SupplierCustomer") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DestinationLocation %>"><ItemTemplate><%# Eval("DestinationLocation") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RequiredQuantity %>"><ItemTemplate><%# Eval("RequiredQuantity") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Carrier %>"><ItemTemplate><asp:Label ID="lblCarrierName" runat="server" /><asp:DropDownList ID="cmbSelectCarrierCargoRelease" runat="server" DataSource='<%# FillCarriers(false) %>' DataTextField="RazonSocial" DataValueField="IdEntidad" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Edit %>"><ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" /><asp:Label ID="lblMessageEdit" runat="server" Visible="false" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelEdit" Text="<%$ Resources:SupplyTrack, CancelEdit %>" runat="server" CommandName="Cancel" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PickupRequest %>"><ItemTemplate><asp:Label ID="lblPickupRequest" runat="server" Text='<%# Eval("IdPickupRequest") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Select %>"><ItemTemplate><asp:CheckBox ID="CheckBoxSelect" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    </td></tr></table>
    <table><tr id="trGridOrderClosed" runat="server" Visible="false"><td>
    <asp:GridView ID="grdCarrierOrderClosed" runat="server" AutoGenerateColumns="false" DataKeyNames="IdInvoice" OnPageIndexChanging="grdCarrierOrderClosed_PageIndexChanging" OnRowDataBound="grdCarrierOrderClosed_RowDataBound" OnRowCancelingEdit="grdCarrierOrderClosed_RowCancelingEdit" OnRowEditing="grdCarrierOrderClosed_RowEditing" OnRowUpdating="grdCarrierOrderClosed_RowUpdating">
        <Columns>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdInvoice") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdCarrier") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Exception %>"><ItemTemplate><asp:Button ID="BtnEx" Text="<%$ Resources:SupplyTrack, Exception %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>"><ItemTemplate><%# Eval("OrderNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>"><ItemTemplate><%# Eval("DeliveryDate") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Supplier %>"><ItemTemplate><%# Eval("Supplier") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdDetails" runat="server" AutoGenerateColumns="false" ShowHeader="false"><Columns><asp:BoundField DataField="PartNumber" ItemStyle-Width="35%" /><asp:BoundField DataField="Description" ItemStyle-Width="65%" /></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Destination %>"><ItemTemplate><%# Eval("Destination") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><%# Eval("InvoiceNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Carrier %>"><ItemTemplate><asp:DropDownList ID="cmbSelectCarrier" runat="server" DataSource='<%# FillCarriers(false) %>' DataTextField="RazonSocial" DataValueField="IdEntidad" SelectedValue='<%# Eval("IdCarrier") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Edit %>"><ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" /><asp:Label ID="lblMessageEdit" runat="server" Visible="false" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelEdit" Text="<%$ Resources:SupplyTrack, CancelEdit %>" runat="server" CommandName="Cancel" /></EditItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    </td></tr></table>
    <asp:Button ID="ButtonApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="ButtonApply_Click" />
    <asp:Button ID="ButtonApplyCargoRelease" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" Visible="false" OnClick="ButtonApplyCargoRelease_Click" />
</asp:Content>
