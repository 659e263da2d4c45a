<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchNotShippedMerchandise" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpSearchParams" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:HiddenField ID="idDocumentoTransporte" runat="server" />
    <asp:HiddenField ID="idPackingList" runat="server" />
    <asp:HiddenField ID="idCargoRelease" runat="server" />
    <asp:Label ID="lblLocationTitle" runat="server" />
    <asp:Label ID="lblEntity" runat="server" />
    <asp:Label ID="lblEntityData" runat="server" />
    <asp:Label ID="lblCargoReleaseNumber" runat="server" />
    <asp:TextBox ID="txtCargoReleaseNumber" runat="server" />
    <asp:Label ID="lblPart" runat="server" />
    <asp:TextBox ID="txtPart" runat="server" />
    <asp:Button ID="btnPartNumber" Text="<%$ Resources:SupplyTrack, PartNumber %>" runat="server" OnClick="btnPart_Click" />
    <input type="button" id="btnSearchPartNumber" value="<%$ Resources:SupplyTrack, SearchPartNumber %>" runat="server" onclick="OpenWindowSearchPart()" />
    <asp:HiddenField ID="hdnPart" runat="server" />
    <asp:Label ID="lblPartDescription" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lblCompanyNameData" runat="server" />
    <asp:Label ID="lblPRONumber" runat="server" />
    <asp:TextBox ID="txtPRONumber" runat="server" />
    <asp:Label ID="lblModel" runat="server" />
    <asp:TextBox ID="txtModel" runat="server" />
    <asp:Button ID="btnModel" Text="<%$ Resources:SupplyTrack, Model %>" runat="server" OnClick="btnModel_Click" />
    <input type="button" id="btnSearchModel" value="<%$ Resources:SupplyTrack, SearchModel %>" runat="server" onclick="OpenWindowSearchModel()" />
    <asp:HiddenField ID="hdnModel" runat="server" />
    <asp:Label ID="lblModelDescription" runat="server" />
    <asp:Label ID="lblLocationNumber" runat="server" />
    <asp:TextBox ID="txtLocationNumber" runat="server" />
    <asp:Button ID="btnLocationNumber" Text="<%$ Resources:SupplyTrack, LocationNumber %>" runat="server" OnClick="btnLocationNumber_Click" />
    <input type="button" id="btnSearchLocationNumber1" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onclick="OpenWindowSearchLocationNumber()" />
    <asp:HiddenField ID="hdnLocationNumber" runat="server" />
    <asp:Label ID="lblTrackingNumber" runat="server" />
    <asp:TextBox ID="txtTrackingNumber" runat="server" />
    <asp:Label ID="lblCarrier" runat="server" />
    <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:Button ID="btnCarrier" Text="<%$ Resources:SupplyTrack, Carrier %>" runat="server" OnClick="btnValidateCarrier_Click" />
    <input type="button" id="btnSearchCarrier" value="<%$ Resources:SupplyTrack, SearchCarrier %>" runat="server" onclick="OpenWindowSearchCarrier()" />
    <asp:HiddenField ID="hdnCarrier" runat="server" />
    <asp:Label ID="lblCarrierDescription" runat="server" />
    <asp:Label ID="lblType" runat="server" />
    <asp:Label ID="lblTypeData" runat="server" />
    <asp:Label ID="lblEquipment" runat="server" />
    <asp:TextBox ID="txtEquipment" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:TextBox ID="txtSupplier" runat="server" />
    <asp:Button ID="btnSupplier" Text="<%$ Resources:SupplyTrack, Supplier %>" runat="server" OnClick="btnSupplier_Click" />
    <input type="button" id="btnSearchSupplier" value="<%$ Resources:SupplyTrack, SearchSupplier %>" runat="server" onclick="OpenWindowSearchSupplier()" />
    <asp:HiddenField ID="hdnSupplier" runat="server" />
    <asp:Label ID="lblSupplierDescription" runat="server" />
    <asp:Label ID="lblAdress" runat="server" />
    <asp:Label ID="lblAdressData" runat="server" />
    <asp:Label ID="lblOrder" runat="server" />
    <asp:TextBox ID="txtOrder" runat="server" />
    <asp:Label ID="lblCustomer" runat="server" />
    <asp:TextBox ID="txtCustomer" runat="server" />
    <asp:Button ID="btnCustomer" Text="<%$ Resources:SupplyTrack, Customer %>" runat="server" OnClick="btnCustomer_Click" />
    <input type="button" id="btnSearchCustomer" value="<%$ Resources:SupplyTrack, SearchCustomer %>" runat="server" onclick="OpenWindowSearchCustomer()" />
    <asp:HiddenField ID="hdnCustomer" runat="server" />
    <asp:Label ID="lblCustomerDescription" runat="server" />
    <asp:Label ID="lblCity" runat="server" />
    <asp:Label ID="lblCityData" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseNumber %>" /> <asp:TextBox ID="txtReleaseNumber" runat="server" />
    <asp:Label ID="lblInvoice" runat="server" />
    <asp:TextBox ID="txtInvoice" runat="server" />
    <asp:Label ID="lblState" runat="server" />
    <asp:Label ID="lblStateData" runat="server" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Label ID="lblCountryData" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:UpdatePanel ID="udpGrids" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblWithoutPackageTitle" runat="server" />
    <table id="CrossDockingTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdCrossDocking" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="CargoReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, CargoReleaseNumber %>" /><asp:BoundField DataField="PackingListNumber" /><asp:BoundField DataField="TrackingNumber" HeaderText="<%$ Resources:SupplyTrack, TrackingNumber %>" /><asp:BoundField DataField="CargoReleaseDate" /><asp:BoundField DataField="Destination" HeaderText="<%$ Resources:SupplyTrack, Destination %>" /><asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" /><asp:BoundField DataField="TransportSupplier" HeaderText="<%$ Resources:SupplyTrack, TransportSupplier %>" /><asp:BoundField DataField="Pedimento" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" /><asp:BoundField DataField="BlMaster" HeaderText="<%$ Resources:SupplyTrack, BLMaster %>" /><asp:BoundField DataField="State" HeaderText="<%$ Resources:SupplyTrack, State %>" /><asp:TemplateField><ItemTemplate><asp:CheckBox ID="ckbAdd" runat="server" /><asp:Label ID="lblIdPackingList" runat="server" Text='<%# Eval("IdPackingList") %>' /><asp:Label ID="lblIdCargoRelease" runat="server" Text='<%# Eval("IdCargoRelease") %>' /><asp:Label ID="lblNewEquipmentNumber" runat="server" Text='<%# Eval("NewEquipmentNumber") %>' /><asp:Label ID="lblNewPaymentType" runat="server" Text='<%# Eval("PaymentType") %>' /><asp:Label ID="lblIdBLMaster" runat="server" Text='<%# Eval("IdBLMaster") %>' /><asp:Label ID="lblOldEquipmentNumber" runat="server" Text='<%# Eval("EquipmentNumber") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    <table id="WithoutPackageTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdWithoutMerchandizeFC" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdWithoutMerchandizeFC_PageIndexChanging"><Columns><asp:BoundField DataField="CargoReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, CargoReleaseNumber %>" /></Columns></asp:GridView>
    <asp:GridView ID="grdWithoutMerchandize" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="ETA" HeaderText="<%$ Resources:SupplyTrack, ETA %>" /><asp:BoundField DataField="StorehouseName" /><asp:BoundField DataField="SupplierCustomer" HeaderText="<%$ Resources:SupplyTrack, SupplierCustomer %>" /><asp:BoundField DataField="OrderNumber" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" /><asp:BoundField DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" /><asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" /><asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, PartModelDescription %>" /><asp:BoundField DataField="ItemNumber" HeaderText="<%$ Resources:SupplyTrack, ItemNumber %>" /><asp:BoundField DataField="ReceivedQuantity" HeaderText="<%$ Resources:SupplyTrack, ReceivedQuantity %>" /><asp:BoundField DataField="PackageTypeName" /><asp:BoundField DataField="IdStatusWMS" /><asp:BoundField Visible="false" DataField="IdWMSLocation" /><asp:BoundField DataField="QuantityWithoutStorage" /><asp:TemplateField><ItemTemplate><asp:CheckBox ID="ckbAdd" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantity" runat="server" /><asp:Label ID="lblIdReceptionDetail" runat="server" Text='<%# Eval("IdReceptionDetail") %>' /><asp:Label ID="lblIdStorageWMS" runat="server" Text='<%# Eval("IdStorageWMS") %>' /><asp:Label ID="lblIdCargoReleaseDetail" runat="server" Text='<%# Eval("IdCargoReleaseDetail") %>' /><asp:GridView ID="grdSerialNumbers" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstRPISerialNumber") %>'><Columns><asp:BoundField DataField="SerialNumber" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Add %>"><ItemTemplate><asp:CheckBox ID="ckbSerialNumber" runat="server" /><asp:Label ID="lblIdSerialNumber" runat="server" Text='<%# Eval("IdSerialNumber") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    <asp:Label ID="lblPackagesTitle" runat="server" />
    <table id="PackagesTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackagesFC" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdPackagesFC_PageIndexChanging"><Columns><asp:BoundField DataField="IdCargoRelease" HeaderText="<%$ Resources:SupplyTrack, CargoRelease %>" /></Columns></asp:GridView>
    <asp:GridView ID="grdPackages" runat="server" AutoGenerateColumns="false" OnRowCommand="grdPackages_RowCommand"><Columns><asp:BoundField DataField="IdReception" HeaderText="<%$ Resources:SupplyTrack, Reception %>" /><asp:BoundField DataField="IdDestinationLocation" /><asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" /><asp:BoundField DataField="Identifier" HeaderText="<%$ Resources:SupplyTrack, Identifier %>" /><asp:BoundField Visible="false" DataField="IdPackageType" /><asp:BoundField DataField="SerialNumber" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" /><asp:BoundField DataField="IdStatusWMS" HeaderText="<%$ Resources:SupplyTrack, Status %>" /><asp:BoundField DataField="PackageQuantity" /><asp:TemplateField><ItemTemplate><asp:CheckBox ID="ckbAdd" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantity" runat="server" /><asp:Label ID="lblIdBLPackage" runat="server" Text='<%# Eval("IdBLPackage") %>' /><asp:Label ID="lblIdWMSLocation" runat="server" Text='<%# Eval("IdWMSLocation") %>' /><asp:Label ID="lblIdCargoRelease" runat="server" Text='<%# Eval("IdCargoRelease") %>' /><asp:Label ID="lblIdDestinationLocation" runat="server" Text='<%# Eval("IdDestinationLocation") %>' /><asp:Label ID="lblIdStatusWMS" runat="server" Text='<%# Eval("IdStatusWMS") %>' /><asp:GridView ID="grdIdentifiers" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstPackageIdentifier") %>'><Columns><asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Add %>"><ItemTemplate><asp:CheckBox ID="ckbIdentifier" runat="server" /><asp:Label ID="lblIdPackageIdentifier" runat="server" Text='<%# Eval("IdPackageIdentifier") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    <asp:Button ID="btnAdd" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAdd_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
