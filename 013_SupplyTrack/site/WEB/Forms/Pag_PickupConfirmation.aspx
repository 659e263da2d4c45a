<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PickupConfirmation" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchRelease" Src="~/WEB/UserControls/SupplyTrackSearchRelease.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchCargoRelease" Src="~/WEB/UserControls/SupplyTrackSearchCargoRelease.ascx" %>
<%-- Pag_PickupConfirmation (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblErrors" runat="server" />
    <asp:RadioButtonList ID="rblSelectReleaseCargo" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblSelectReleaseCargo_OnSelectedIndexChanged"><asp:ListItem Value="Release" Text="<%$ Resources:SupplyTrack, Release %>" Selected="True" /><asp:ListItem Value="CargoRelease" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /></asp:RadioButtonList>
    <table id="tbl_Release" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Release %>" /> <uc:SupplyTrackSearchRelease ID="ctrlSearchRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseDate %>" /> <asp:TextBox ID="txtReleaseDate" runat="server" />
    <dramcale:Calendar ID="dteRelease" runat="server" DatePickerMode="true" TextBoxId="txtReleaseDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeRelease" runat="server" TargetControlID="txtReleaseDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmedDate %>" /> <asp:TextBox ID="txtConfirmedDate" runat="server" />
    <dramcale:Calendar ID="dteConfirmed" runat="server" DatePickerMode="true" TextBoxId="txtConfirmedDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeConfirmed" runat="server" TargetControlID="txtConfirmedDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <uc:SupplyTrackSearchPartModel ID="ctrlSearchPartModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PickupConfirmationDate %>" /> <asp:TextBox ID="txtPickupConfirmationDate" runat="server" />
    <dramcale:Calendar ID="calConfirmationDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeConfirmationDate" runat="server" TargetControlID="txtPickupConfirmationDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:TextBox ID="txtUbicacion" runat="server" />
    <asp:Button ID="btnValUbicacion" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacion_Click" />
    <input type="button" id="btnUbicacionEmb" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="stOpenWindow('../../Formas/ConsultarUbicaciones.aspx?SearchDestinyForCarrierRelease=true&amp;Funcion=getDestinyLocation', 800, 500)" />
    <asp:Label ID="lblDestinyLocationDesc" runat="server" />
    <asp:HiddenField ID="hdnIdUbicacionDestino" runat="server" Value="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OnlyEditable %>" /> <asp:CheckBox ID="chkOnlyEditable" runat="server" />
    <asp:Button ID="btnApplyFilter" Text="<%$ Resources:SupplyTrack, ApplyFilter %>" runat="server" OnClick="btnApllyFilter_OnClick" />
    <asp:Button ID="btnClearFilter" Text="<%$ Resources:SupplyTrack, ClearFilter %>" runat="server" OnClick="btnClearFilter_OnClick" />
    <table id="tbl_CargoRelease" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /> <uc:SupplyTrackSearchCargoRelease ID="scCargoRelease" runat="server" OnValidated="scCargoRelease_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoReleaseDate %>" /> <asp:TextBox ID="txtCargoReleaseDate" runat="server" />
    <dramcale:Calendar ID="dteCargoRelease" runat="server" DatePickerMode="true" TextBoxId="txtCargoReleaseDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeCargoRelease" runat="server" TargetControlID="txtCargoReleaseDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplierCargoRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmedDate %>" /> <asp:TextBox ID="txtConfirmedDateCargoRelease" runat="server" />
    <dramcale:Calendar ID="dteConfirmedCargoRelease" runat="server" DatePickerMode="true" TextBoxId="txtConfirmedDateCargoRelease" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeConfirmedCargoRelease" runat="server" TargetControlID="txtConfirmedDateCargoRelease" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <uc:SupplyTrackSearchPartModel ID="ctrlSearchPartModelCargoRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PickupConfirmationDate %>" /> <asp:TextBox ID="txtPickupConfirmationDateCargoRelease" runat="server" />
    <dramcale:Calendar ID="calConfirmationDateCargoRelease" runat="server" />
    <ajax:MaskedEditExtender ID="meeConfirmationDateCargoRelease" runat="server" TargetControlID="txtPickupConfirmationDateCargoRelease" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescriptionCargoRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:TextBox ID="txtUbicacionCargoRelease" runat="server" />
    <asp:Button ID="btnValUbicacionCargoRelease" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacionCargoRelease_Click" />
    <input type="button" id="btnUbicacionEmbCargoRelease" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="stOpenWindow('../../Formas/ConsultarUbicaciones.aspx?SearchDestinyForCarrierRelease=true&amp;Funcion=' + encodeURIComponent(document.querySelector('[id$=btnValUbicacionCargoRelease]').name), 800, 500)" />
    <asp:Label ID="lblDestinyLocationDescCargoRelease" runat="server" />
    <asp:HiddenField ID="hdnIdUbicacionDestinoCargoRelease" runat="server" Value="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OnlyEditable %>" /> <asp:CheckBox ID="chkOnlyEditableCargoRelease" runat="server" />
    <asp:Button ID="btnApplyFilterCargoRelease" Text="<%$ Resources:SupplyTrack, ApplyFilter %>" runat="server" OnClick="btnApplyFilterCargoRelease_OnClick" />
    <asp:Button ID="btnClearFilterCargoRelease" Text="<%$ Resources:SupplyTrack, ClearFilter %>" runat="server" OnClick="btnClearFilterCargoRelease_OnClick" />
    <table><tr id="trGrdRelease" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdCarrierRelease" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdCarrierRelease_PageIndexChanging" OnRowCancelingEdit="grdCarrierRelease_RowCancelingEdit" OnRowCommand="grdCarrierRelease_RowCommand" OnRowDataBound="grdCarrierRelease_RowDataBound" OnRowEditing="grdCarrierRelease_RowEditing" OnRowUpdating="grdCarrierRelease_RowUpdating" >
        <Columns>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdPickupConfirmation") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdPreBLPackage") %><asp:Label ID="lblPreBL" runat="server" Text='<%# Eval("IdPreBLPackage") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdPackType") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdReleaseDetail") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdRelease") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdCarrier") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("PickupConfirmationDate") %><asp:Label ID="lblPickConfirmationDate" runat="server" Text='<%# Eval("PickupConfirmationDate") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Exception %>"><ItemTemplate><asp:Button ID="BtnEx" Text="<%$ Resources:SupplyTrack, Exception %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PickupRequest %>"><ItemTemplate><asp:Label ID="lblPickupNumber" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>"><ItemTemplate><asp:Label ID="LabelLinkRelease" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="IntNumeroFactura" runat="server" Text='<%# Eval("IntNumeroFactura") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ReleaseDate %>"><ItemTemplate><%# Eval("ReleaseDate") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartNumber %>"><ItemTemplate><%# Eval("NumeroParteCompania") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartSupplier %>"><ItemTemplate><%# Eval("PartSupplier") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><%# Eval("DescParte") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Supplier %>"><ItemTemplate><%# Eval("Proveedor") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Destination %>"><ItemTemplate><%# Eval("CompaniaDestino") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ConfirmedDate %>"><ItemTemplate><%# Eval("ConfirmedDate") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><%# Eval("PackQty") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PackageType %>"><ItemTemplate><%# Eval("PackType") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PickupConfirmationDate %>"><ItemTemplate><%# Eval("PickupConfirmationDate") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtConfirmation" runat="server" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ConfirmedQuantity %>"><ItemTemplate><asp:Label ID="lblQtyPackConfirmation" runat="server" Text='<%# Eval("ConfirmedQty") %>' /></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtQtyPackConfirmation" runat="server" Text='<%# Eval("ConfirmedQty") %>' /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ConfirmedPackageType %>"><ItemTemplate><%# Eval("PackTypeConfirmed") %></ItemTemplate><EditItemTemplate><asp:DropDownList ID="ddlPackageType" runat="server" DataSource='<%# LoadPackageType() %>' DataTextField="Name" DataValueField="IdCatalog" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Edit %>"><ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" /><asp:Label ID="lblMessageEdit" runat="server" Visible="false" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelEdit" Text="<%$ Resources:SupplyTrack, CancelEdit %>" runat="server" CommandName="Cancel" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Confirm %>"><ItemTemplate><asp:CheckBox ID="cbConfirm" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblPackType" runat="server" Text='<%# Eval("IdPackTypeConfirmed") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblPickupRequest" runat="server" Text='<%# Eval("IdPickupRequest") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdInvoice") %></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <table><tr id="trGrdCargoRelease" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdCarrierCargoRelease" runat="server" AutoGenerateColumns="false" OnRowCancelingEdit="grdCarrierCargoRelease_RowCancelingEdit" OnRowEditing="grdCarrierCargoRelease_RowEditing" OnRowUpdating="grdCarrierCargoRelease_RowUpdating" OnPageIndexChanging="grdCarrierCargoRelease_PageIndexChanging" OnRowCommand="grdCarrierCargoRelease_RowCommand" OnRowDataBound="grdCarrierCargoRelease_RowDataBound" >
        <Columns>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdPickupConfirmation") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdBLPackage") %><asp:Label ID="lblPreBL" runat="server" Text='<%# Eval("IdBLPackage") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdPackType") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdCargoReleaseDetail") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("PickConfirmationDate", "{0:d}") %><asp:Label ID="lblPickConfirmationDate" runat="server" Text='<%# Eval("PickConfirmationDate", "{0:d}") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Exception %>"><ItemTemplate><asp:Button ID="BtnEx" Text="<%$ Resources:SupplyTrack, Exception %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PickupRequest %>"><ItemTemplate><asp:Label ID="lblPickupNumber" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CargoReleaseNumber %>"><ItemTemplate><%# Eval("CargoReleaseNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>"><ItemTemplate><%# Eval("Item") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartNumber %>"><ItemTemplate><%# Eval("PartModelNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartDescription %>"><ItemTemplate><%# Eval("PartModelDescription") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SupplierCustomer %>"><ItemTemplate><%# Eval("SupplierCustomer") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>"><ItemTemplate><%# Eval("EquipmentNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><%# Eval("Description") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><%# Eval("PackQty") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, QuantityShipped %>"><ItemTemplate><%# Eval("ShippedQuantity") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PickupConfirmationDate %>"><ItemTemplate><%# Eval("PickConfirmationDate", "{0:d}") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtConfirmationCargo" runat="server" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ConfirmedQuantity %>"><ItemTemplate><asp:Label ID="lblQtyPackConfirmation" runat="server" Text='<%# Eval("ConfirmedQty") %>' /></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtQtyPackConfirmationCargo" runat="server" Text='<%# Eval("ConfirmedQty") %>' /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ConfirmedPackageType %>"><ItemTemplate><%# Eval("PackTypeConfirmed") %></ItemTemplate><EditItemTemplate><asp:DropDownList ID="ddlPackageTypeCargo" runat="server" DataSource='<%# LoadPackageType() %>' DataTextField="Name" DataValueField="IdCatalog" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Edit %>"><ItemTemplate><asp:Button ID="btnEditCargo" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" /><asp:Label ID="lblMessageEditCargo" runat="server" Visible="false" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdateCargo" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelEditCargo" Text="<%$ Resources:SupplyTrack, CancelEdit %>" runat="server" CommandName="Cancel" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Confirm %>"><ItemTemplate><asp:CheckBox ID="cbConfirmCargo" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblPackType" runat="server" Text='<%# Eval("IdPackTypeConfirmed") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblPickupRequest" runat="server" Text='<%# Eval("IdPickupRequest") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnConfirm" Text="<%$ Resources:SupplyTrack, Confirm %>" runat="server" OnClick="btnConfirm_OnClick" />
</asp:Content>
