<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Pag_AddCargoRelease" %>
<%@ Register TagPrefix="uc" TagName="MerchandiseRequestNotificationWindow" Src="~/WEB/UserControls/MerchandiseRequestNotificationWindow.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackTimeZoneControl" Src="~/WEB/UserControls/SupplyTrackTimeZoneControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<%-- Pag_AddCargoRelease (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
    <uc:MerchandiseRequestNotificationWindow ID="stwMerchandiseRequest" runat="server" />
    <dramwind:Window ID="wdwApply" runat="server" />
    <asp:UpdatePanel ID="udpApply" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblBLL" runat="server" />
    <asp:HiddenField ID="idCargoRelease" runat="server" />
    <asp:HiddenField ID="lstDestination" runat="server" />
    <asp:RadioButton ID="rdbMissingMaterial" runat="server" GroupName="Material" AutoPostBack="true" OnCheckedChanged="rdbMissingMaterial_Click" />
    <asp:RadioButton ID="rdbFullMaterial" runat="server" GroupName="Material" AutoPostBack="true" OnCheckedChanged="rdbFullMaterial_Click" />
    <asp:Label ID="lblAmountRequired" runat="server" />
    <asp:Label ID="lblAmountRequiredData" runat="server" />
    <asp:Label ID="lblAmountShipped" runat="server" />
    <asp:Label ID="lblAmountShippedDataM" runat="server" />
    <asp:Label ID="lblAmountShippedDataF" runat="server" />
    <asp:HiddenField ID="hdnAmountShippedDetailData" runat="server" />
    <asp:Label ID="lblAmountPending" runat="server" />
    <asp:Label ID="lblAmountPendingDataM" runat="server" />
    <asp:Label ID="lblAmountPendingDataF" runat="server" />
    <asp:Label ID="lblAmountMissing" runat="server" />
    <asp:Label ID="lblAmountMissingDataM" runat="server" />
    <asp:Label ID="lblAmountMissingDataF" runat="server" />
    <asp:Label ID="lblAmountAvailable" runat="server" />
    <asp:Label ID="lblAmountAvailableData" runat="server" />
    <asp:Label ID="lblAmountAvailableAfter" runat="server" />
    <asp:Label ID="lblAmountAvailableAfterDataM" runat="server" />
    <asp:Label ID="lblAmountAvailableAfterDataF" runat="server" />
    <asp:Label ID="lblRemarks" runat="server" />
    <asp:TextBox ID="txtRemarks" runat="server" />
    <asp:Button ID="btnContinue" runat="server" OnClick="btnContinue_Click" />
    <input type="button" id="btnCancel" runat="server" />
    <asp:UpdatePanel ID="udpCargoRelease" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <input type="button" id="btnPrint" value="<%$ Resources:SupplyTrack, Print %>" runat="server" />
    <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnSendNotification_Click" />
    <asp:Button ID="btnNewTransportDocument" Text="<%$ Resources:SupplyTrack, NewTransportDocument %>" runat="server" OnClick="btnNewTransportDocument_Click" CausesValidation="false" />
    <asp:Button ID="btnSearchTransportDocument" Text="<%$ Resources:SupplyTrack, SearchTransportDocument %>" runat="server" OnClick="btnSearchTransportDocument_Click" CausesValidation="false" />
    <asp:Button ID="btnCreateBL" Text="<%$ Resources:SupplyTrack, CreateBL %>" runat="server" OnClick="btnCreateBL_Click" />
    <asp:Button ID="btnSCMInvoice" Text="<%$ Resources:SupplyTrack, SCMInvoice %>" runat="server" Visible="false" OnClientClick="var p = stControl('pnlSCMInvoice'); p.style.display = p.style.display == 'none' ? '' : 'none'; return false;" />
    <asp:Button ID="btnEventManagement" Text="<%$ Resources:SupplyTrack, EventManagement %>" runat="server" />
    <ajax:HoverMenuExtender ID="hmeSCMInvoice" runat="server" TargetControlID="btnSCMInvoice" />
    <%-- the SCM invoices of the document (shown with the button, which the code makes visible when there are): each opens its invoice --%>
    <asp:Panel ID="pnlSCMInvoice" runat="server" style="display:none">
        <asp:GridView ID="grdSCMInvoice" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSCMInvoice_RowDataBound">
            <Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbInvoice" runat="server" Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
    </asp:Panel>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblEntity" runat="server" />
    <asp:Label ID="lblEntityData" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lblCompanyNameData" runat="server" />
    <asp:Label ID="lblLocationNumber" runat="server" />
    <asp:TextBox ID="txtLocationNumber" runat="server" />
    <asp:Button ID="btnLocationNumber" Text="<%$ Resources:SupplyTrack, LocationNumber %>" runat="server" CausesValidation="false" OnClick="btnLocationNumber_Click" />
    <input type="button" id="btnSearchLocationNumber" value="<%$ Resources:SupplyTrack, SearchLocationNumber %>" runat="server" onclick="OpenWindowSearchLocationNumber()" />
    <asp:RequiredFieldValidator ID="rfvLocationNumber" runat="server" ControlToValidate="txtLocationNumber" Text="*" />
    <asp:HiddenField ID="hdnLocationNumber" runat="server" />
    <asp:HiddenField ID="hdnIdLocationCity" runat="server" />
    <asp:Label ID="lblType" runat="server" />
    <asp:Label ID="lblTypeData" runat="server" />
    <asp:Label ID="lblAddress" runat="server" />
    <asp:Label ID="lblAddressData" runat="server" />
    <asp:Label ID="lblCity" runat="server" />
    <asp:Label ID="lblCityData" runat="server" />
    <asp:Label ID="lblState" runat="server" />
    <asp:Label ID="lblStateData" runat="server" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Label ID="lblCountryData" runat="server" />
    <asp:Label ID="lblCargoReleaseNumber" runat="server" />
    <asp:TextBox ID="txtCargoReleaseNumber" runat="server" />
    <uc:SupplyTrackTimeZoneControl ID="stTimeZoneControl" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customer %>" /> <uc:SupplyTrackAutocompleteAdd ID="AutoCustomer" runat="server" WebServiceType="Customer" />
    <asp:Label ID="lblCreatedBy" runat="server" />
    <asp:Label ID="lblCreatedByData" runat="server" />
    <asp:Label ID="lblStatus" runat="server" />
    <asp:Label ID="lblDestination" runat="server" />
    <asp:TextBox ID="txtDestination" runat="server" />
    <asp:Button ID="btnDestination" Text="<%$ Resources:SupplyTrack, Destination %>" runat="server" CausesValidation="false" OnClick="btnDestination_Click" />
    <input type="button" id="btnSearchDestination" value="<%$ Resources:SupplyTrack, SearchDestination %>" runat="server" onclick="OpenWindowSearchDestination()" />
    <asp:RequiredFieldValidator ID="rfvDestination" runat="server" ControlToValidate="txtDestination" Text="*" />
    <asp:RegularExpressionValidator ID="revDestination" runat="server" ControlToValidate="txtDestination" ValidationExpression="[^,]*" Text="*" />
    ITN <asp:TextBox ID="txtITN" runat="server" />
    <a id="hrefLinkViewEEIs" runat="server"></a>
    <asp:Label ID="lblLinkViewEEIs" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryNumber %>" /> <asp:TextBox ID="txtEntryNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TrackingNumber %>" /> <asp:TextBox ID="txtTrackingNumber" runat="server" />
    <asp:Label ID="lblPRONumber" runat="server" />
    <asp:TextBox ID="txtPRONumber" runat="server" />
    <asp:Label ID="lblCarrier" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtCarrier" runat="server" WebServiceType="Carrier" />
    <asp:HiddenField ID="hdnCarrier" runat="server" />
    <asp:Label ID="lblDriver" runat="server" />
    <asp:TextBox ID="txtDriver" runat="server" />
    <asp:Label ID="lblDriverLicense" runat="server" />
    <asp:TextBox ID="txtDriverLicense" runat="server" />
    <asp:Label ID="lblContainers" runat="server" />
    <asp:Button ID="btnContainers" Text="<%$ Resources:SupplyTrack, Containers %>" runat="server" CausesValidation="false" OnClick="btnContainer_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportId %>" /> <asp:TextBox ID="txtTransportID" runat="server" />
    <asp:RequiredFieldValidator ID="rfvTransportID" runat="server" ControlToValidate="txtTransportID" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Weight %>" /> <asp:TextBox ID="txtWeight" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitOfMeasure %>" /> <asp:DropDownList ID="cmbUnitOfMeasure" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bundles %>" /> <asp:TextBox ID="txtBundles" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackageType %>" /> <asp:DropDownList ID="cmbPackageType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackingList %>" /> <asp:CheckBox ID="chkPackingList" runat="server" />
    <asp:Label ID="lblSelectAddFile" runat="server" />
    <asp:Button ID="btnAddFile" Text="<%$ Resources:SupplyTrack, AddFile %>" runat="server" OnClientClick="openWindowImages(stControl('idCargoRelease').value, 'CargoRelease'); return false;" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportTypes %>" /> <asp:DropDownList ID="ddlTransportTypes" runat="server" AppendDataBoundItems="true" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="ddlCurrency" runat="server" AppendDataBoundItems="true" />
    <asp:CompareValidator ID="cmvCurrency" runat="server" ControlToValidate="ddlCurrency" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="ddlTransportType" runat="server" />
    <asp:CompareValidator ID="cmvTransportType" runat="server" ControlToValidate="ddlTransportType" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LogisticRouteNumber %>" /> <asp:TextBox ID="txtLogisticRouteNumber" runat="server" />
    <asp:HiddenField ID="hdnIdLogisticRoute" runat="server" />
    <input type="button" id="btnValidateLogisticRouteNumber" value="<%$ Resources:SupplyTrack, ValidateLogisticRouteNumber %>" runat="server" onclick="validateLogisticRouteNumber()" />
    <asp:Button ID="btnSearchLogisticRoute" Text="<%$ Resources:SupplyTrack, SearchLogisticRoute %>" runat="server" CausesValidation="false" OnClick="btnSearchLogisticRoute_Click" />
    <asp:GridView ID="grdDestination" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="IdUbicacion" />
            <asp:BoundField Visible="false" DataField="IdEntidad" />
            <asp:BoundField DataField="RazonSocial" />
            <asp:BoundField DataField="NumeroUbicacion" />
            <asp:BoundField DataField="TipoUbicacion" />
            <asp:BoundField DataField="Domicilio" />
            <asp:BoundField DataField="CP" />
            <asp:BoundField DataField="Ciudad" />
            <asp:BoundField DataField="Estado" />
            <asp:BoundField DataField="Pais" />
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkDelete" runat="server" /><asp:HiddenField ID="hdnIdCity" runat="server" Value='<%# Eval("IdCiudad") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnDeleteDestination" runat="server" CausesValidation="false" OnClick="btnDeleteDestination_Click" />
    <asp:Label ID="lblComments" runat="server" />
    <asp:TextBox ID="txtComments" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnOpenCrossDocking" runat="server" CausesValidation="false" OnClick="btnOpenCrossDocking_Click" />
    <input type="button" id="btnAddMerchandiseWarehouse" runat="server" />
    <div id="div1" runat="server"></div>
    <asp:Label ID="lblDetails" runat="server" />
    <asp:Label ID="lblCounter" runat="server" />
    <table id="SecondTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdDetailsGroup" runat="server" AutoGenerateColumns="false" OnPreRender="grdDetailsGroup_PreRender" OnRowDataBound="grdDetailsGroup_RowDataBound">
        <Columns>
            <asp:BoundField DataField="IdPackinglist" />
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" /><asp:Button ID="btnApply" runat="server" /><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="DestinationLocation" />
            <asp:BoundField DataField="EquipmentNumber" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Items %>"><ItemTemplate><asp:GridView ID="grdDetails" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstCargoReleaseDetails") %>' OnRowDataBound="grdDetails_RowDataBound">
                <Columns>
                    <asp:BoundField Visible="false" DataField="IdCargoReleaseDetail" />
                    <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
                    <asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" />
                    <asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
                    <asp:BoundField DataField="SupplierCustomer" HeaderText="<%$ Resources:SupplyTrack, SupplierCustomer %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RequiredQuantity %>"><ItemTemplate><asp:Label ID="lblRequiredQuantity" runat="server" Text='<%# Eval("RequiredQuantity") %>' /><asp:TextBox ID="txtRequiredQuantity" runat="server" Visible="false" Text='<%# Eval("RequiredQuantity") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="ShippedQuantity" HeaderText="<%$ Resources:SupplyTrack, QuantityShipped %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PendingQuantity %>"><ItemTemplate><asp:Label ID="lblPendingQuantity" runat="server" Text='<%# Eval("PendingQuantity") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ReleaseMaxMinEvent %>"><ItemTemplate><asp:HiddenField ID="hdnIdCargoReleaseDetail" runat="server" Value='<%# Eval("IdCargoReleaseDetail") %>' /><asp:Label ID="lblReleaseNumber" runat="server" Visible="false" /><asp:Label ID="lblMaxMinEvent" runat="server" Visible="false" /><asp:DropDownList ID="ddlMerchandiseRequest" runat="server" Visible="false" DataTextField="FullDescription" DataValueField="IdMaxMinEvent" AutoPostBack="true" OnSelectedIndexChanged="ddlMerchandiseRequest_SelectedIndexChanged" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Status %>"><ItemTemplate><%# Eval("Status").ToString() == "A" ? GetGlobalResourceObject("SupplyTrack", "Authorized") : Eval("Status").ToString() == "P" ? GetGlobalResourceObject("SupplyTrack", "Pending") : Eval("Status") %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Authorized %>"><ItemTemplate><asp:CheckBox ID="chkAuthorized" runat="server" /><asp:Label ID="lbStatus" runat="server" Visible="false" Text='<%# Eval("Status") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Remarks" HeaderText="<%$ Resources:SupplyTrack, Observations %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><asp:CheckBox ID="chkDeleteDetail" runat="server" /></ItemTemplate></asp:TemplateField>
                </Columns>
            </asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnSeeDetails" Text="<%$ Resources:SupplyTrack, SeeDetails %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblComments" runat="server" /><asp:GridView ID="grdSee" runat="server" AutoGenerateColumns="false" Visible="false" DataSource='<%# Eval("LstCargoReleaseDetails") %>' OnPreRender="grdSee_PreRender"><Columns><asp:BoundField DataField="Remarks" HeaderText="<%$ Resources:SupplyTrack, Observations %>" /></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Comments %>"><ItemTemplate><asp:GridView ID="grdSeeComments" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstCargoReleaseDetails") %>' OnPreRender="grdSeeComments_PreRender" OnRowDataBound="grdSeeComments_RowDataBound">
                <Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Comments %>"><ItemTemplate><asp:Label ID="lblComments" runat="server" /><asp:Button ID="btnComments" Text="<%$ Resources:SupplyTrack, Comments %>" runat="server" Visible="false" OnClientClick="return false;" /><asp:Panel ID="pnlComments" runat="server" style="display:none"><asp:Label ID="lblContentComments" runat="server" Text='<%# Eval("Remarks") %>' /></asp:Panel></ItemTemplate></asp:TemplateField></Columns>
            </asp:GridView></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnDeleteDetail" runat="server" OnClick="btnDeleteDetail_Click" />
    <asp:Button ID="btnDeleteCargoRelease" runat="server" OnClick="btnDeleteCargoRelease_Click" />
    <asp:Button ID="btnCloseCargoRelease" Text="<%$ Resources:SupplyTrack, CloseCargoRelease %>" runat="server" OnClick="btnCloseCargoRelease_Click" />
    <asp:Button ID="btnNotification" Text="<%$ Resources:SupplyTrack, Notification %>" runat="server" OnClick="btnNotification_Click" />
    <asp:Button ID="btnAuthorize" Text="<%$ Resources:SupplyTrack, Authorize %>" runat="server" OnClick="btnAuthorize_Click" />
    <asp:Button ID="btnSendToExternal" runat="server" Visible="false" OnClick="btnSendToExternal_Click" />
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:Button ID="btnCrossDocking" Text="<%$ Resources:SupplyTrack, CrossDocking %>" runat="server" CausesValidation="false" OnClick="btnCrossDocking_Click" />
    <asp:Button ID="btnApplyDetails" Text="<%$ Resources:SupplyTrack, ApplyDetails %>" runat="server" OnClick="btnApplyDetails_Click" />
    <asp:Button ID="btnCancelDetail" Text="<%$ Resources:SupplyTrack, CancelDetail %>" runat="server" CausesValidation="false" OnClick="btnCancelDetail_Click" />
    <asp:Button ID="btnAddMerchandise" Text="<%$ Resources:SupplyTrack, AddMerchandise %>" runat="server" OnClick="btnAddMerchandise_Click" />
    <asp:HiddenField ID="hdnIdCargoreleaseDetail" runat="server" />
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:Panel ID="Temp" runat="server" />
    <asp:UpdatePanel ID="UpdContainers" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgContainer" runat="server">
        <asp:GridView ID="grdContainers" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdContainer" OnRowCommand="grdContainers_RowCommand" OnRowDeleting="grdContainers_RowDeleting">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Containers %>">
                    <ItemTemplate><asp:Label ID="lblddlContainers" runat="server" Text='<%# Eval("Nombre") %>' /><asp:Label ID="grdlblContainers" runat="server" Text='<%# Eval("container") %>' /><asp:TextBox ID="grdtxtContainersE" runat="server" Visible="false" /><asp:DropDownList ID="ddlEquipmentTypeDlgE" runat="server" Visible="false" /></ItemTemplate>
                    <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentType %>" /> <asp:DropDownList ID="ddlEquipmentTypeDlg" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Containers %>" /> <asp:TextBox ID="grdtxtContainers" runat="server" /><asp:Button ID="btnSeals" Text="<%$ Resources:SupplyTrack, Seals %>" runat="server" CausesValidation="false" CommandName="btnSealsOnFotter" /><asp:Button ID="btnAddContainers" Text="<%$ Resources:SupplyTrack, AddContainers %>" runat="server" CausesValidation="false" OnClick="btnAddContainer_Click" /></FooterTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Options %>"><ItemTemplate><asp:Button ID="btnEditContainer" Text="<%$ Resources:SupplyTrack, EditContainer %>" runat="server" CausesValidation="false" /><asp:Button ID="btnDeleteContainers" Text="<%$ Resources:SupplyTrack, DeleteContainers %>" runat="server" CausesValidation="false" CommandName="Delete" /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <span id="lblErrorTextCont"></span>
        <asp:Button ID="btnApplyContainer" Text="<%$ Resources:SupplyTrack, ApplyContainer %>" runat="server" CausesValidation="false" OnClick="btnApplyContainer_Click" />
    </dramwind:Dialog>
    <asp:HiddenField ID="hdnLstContainers" runat="server" />
    <asp:UpdatePanel ID="udpSeals" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgSeals" runat="server">
        <asp:GridView ID="grdSeals" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdSealXContainer" OnRowDeleting="grdSeals_RowDeleting">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Seal %>">
                    <ItemTemplate><asp:Label ID="grdlblSeal" runat="server" Text='<%# Eval("Seal") %>' /></ItemTemplate>
                    <FooterTemplate><asp:TextBox ID="grdtxtSeal" runat="server" /><asp:Button ID="btnAddSeal" Text="<%$ Resources:SupplyTrack, AddSeal %>" runat="server" CausesValidation="false" OnClick="btnAddSeal_Click" /></FooterTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Options %>"><ItemTemplate><asp:Button ID="btnDeleteSeal" Text="<%$ Resources:SupplyTrack, DeleteSeal %>" runat="server" CausesValidation="false" CommandName="Delete" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Container %>"><ItemTemplate><asp:Label ID="grdSealLabelContainer" runat="server" Text='<%# Eval("RegisterContainer") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <span id="lblErrorText"></span>
        <asp:Button ID="btnApplySeal" Text="<%$ Resources:SupplyTrack, ApplySeal %>" runat="server" CausesValidation="false" OnClick="btnApplySeal_Click" />
    </dramwind:Dialog>
    <asp:HiddenField ID="hdnRegistroContenedor" runat="server" />
    <asp:HiddenField ID="hdnIdContainer" runat="server" />
<script type="text/javascript">
function dlgErrorText(text) { document.getElementById('lblErrorText').innerHTML = text; }
function dlgErrorTextCont(text) { document.getElementById('lblErrorTextCont').innerHTML = text; }
function OpenPopViewInvoices(url) { stOpenWindow(url, 860, 600); }
function ShowMessage(message) { alert(message); }
function validateLogisticRouteNumber() { PageMethods.validateLogisticRoute(stControl('txtLogisticRouteNumber').value, -1, showLogisticRoute, function () { showLogisticRoute([]); }); }
function validateIdLogisticRouteNumber() { PageMethods.validateLogisticRoute('', parseInt(stControl('hdnIdLogisticRoute').value, 10), showLogisticRoute, function () { showLogisticRoute([]); }); }
function showLogisticRoute(route) {
    stControl('hdnIdLogisticRoute').value = route.length > 1 ? route[1] : '';
    if (route.length > 1) stControl('txtLogisticRouteNumber').value = route[0];
    else alert('<%= GetGlobalResourceObject("SupplyTrack", "LogisticRouteWasNotFound") %>');
}
</script>
</asp:Content>
