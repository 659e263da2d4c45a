<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_Quote" %>
<%-- Pag_Quote: a supplier's service quote (ServiceQuoteBLL): the header (numbers, validity, supplier, locations, currency), its detail lines and their filters --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteRoutes" Src="~/WEB/UserControls/SupplyTrackAutoCompleteRoutes.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="ButtonNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="ButtonNuevo_Click" CausesValidation="false" />
    <asp:Button ID="ButtonConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="ButtonConsultar_Click" CausesValidation="false" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:UpdatePanel ID="UpdateHeader" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblHeaderInfo" runat="server" />
    <input type="hidden" id="txtIdQuote" runat="server" />
    <asp:Label ID="lblSupplierNumberQuote" runat="server" />
    <asp:TextBox ID="txtSupplierNumberQuote" runat="server" />
    <asp:RequiredFieldValidator ID="rfvnumberQuote" runat="server" ControlToValidate="txtSupplierNumberQuote" Text="*" />
    <asp:Label ID="lblValidity" runat="server" />
    <asp:Label ID="lblSupplierDateQuote" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDate %>" /> <asp:TextBox ID="txtOrderDate" runat="server" />
    <dramcale:Calendar ID="calSupplierQuoteDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeSupplierQuoteDate" runat="server" TargetControlID="txtOrderDate" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="rfvtxtOrderDate" runat="server" ControlToValidate="txtOrderDate" Text="*" />
    <ajax:MaskedEditValidator ID="MEValidatorOrderDate" runat="server" ControlExtender="meeSupplierQuoteDate" ControlToValidate="txtOrderDate" Text="*" />
    <asp:Label ID="Label4" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDate %>" /> <asp:TextBox ID="txtOrderDateV" runat="server" />
    <dramcale:Calendar ID="calendarDateValidate" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtOrderDateV" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="rfvtxtOrderDateV" runat="server" ControlToValidate="txtOrderDateV" Text="*" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtOrderDateV" Text="*" />
    <asp:Label ID="lblbNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Number %>" /> <asp:TextBox ID="txtNumber" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtNumber" runat="server" ControlToValidate="txtNumber" Text="*" />
    <asp:Label ID="lblFromatV" runat="server" />
    <asp:Label ID="lblComments" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtComments" runat="server" />
    <asp:Label ID="lblTo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDateTo %>" /> <asp:TextBox ID="txtOrderDateTo" runat="server" />
    <dramcale:Calendar ID="calendarDateTo" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtOrderDateTo" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblFormatTo" runat="server" />
    <table><tr id="trImage" runat="server"><td></td></tr></table>
    <input type="button" id="btnAttachedFiles" value="<%$ Resources:SupplyTrack, AttachedFiles %>" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtOrderDateTo" runat="server" ControlToValidate="txtOrderDateTo" Text="*" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlExtender="MaskedEditExtender2" ControlToValidate="txtOrderDateTo" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuoteCurrency %>" /> <asp:DropDownList ID="ddlQuoteCurrency" runat="server" />
    <asp:HiddenField ID="hdnCurrencyValue" runat="server" />
    <asp:CompareValidator ID="vldQuoteCurrency" runat="server" ControlToValidate="ddlQuoteCurrency" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Label ID="lblSupplierTitle" runat="server" />
    <asp:Label ID="lblCustomerTitle" runat="server" />
    <asp:Label ID="lblNameSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <asp:DropDownList ID="ddlSupplier" runat="server" AutoPostBack="true" CausesValidation="false" DataTextField="RazonSocial" DataValueField="IdEntidad" OnSelectedIndexChanged="ddlSupplier_selectedIndexChanged" />
    <asp:CompareValidator ID="vldSupplier" runat="server" ControlToValidate="ddlSupplier" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Label ID="lblCompradorVendedor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompLogin" runat="server" WebServiceType="UsersUserName" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:Label ID="lblSupplierN" runat="server" />
    <asp:Label ID="lblCompanyCustomer" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lblSupplierTax" runat="server" />
    <asp:Label ID="lblSupplierTaxDesc" runat="server" />
    <asp:Label ID="lblCustomerTax" runat="server" />
    <asp:Label ID="lblCustomerTaxDesc" runat="server" />
    <asp:DropDownList ID="cmbUbicacionesProveedor" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cmbUbicacionesProveedor_SelectedIndexChanged1" />
    <asp:CompareValidator ID="vldUbicacionProv" runat="server" ControlToValidate="cmbUbicacionesProveedor" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompanyLocations %>" /> <asp:DropDownList ID="cmbUbicacionesCompania" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cmbUbicacionesCompania_SelectedIndexChanged" />
    <asp:CompareValidator ID="vldUbicacionComp" runat="server" ControlToValidate="cmbUbicacionesCompania" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Label ID="lblSupplierlocation" runat="server" />
    <asp:Label ID="lblSupplierlocationN" runat="server" />
    <asp:Label ID="lblCustomerlocation" runat="server" />
    <asp:Label ID="lblCustomerlocationN" runat="server" />
    <asp:Label ID="lblSupplierAddress" runat="server" />
    <asp:Label ID="lblSupplierAddressD" runat="server" />
    <asp:Label ID="lblCustomerAddress" runat="server" />
    <asp:Label ID="lblCustomerAddressD" runat="server" />
    <asp:Button ID="BtnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <table><tr id="trFilters" runat="server"><td></td></tr></table>
    <img id="img1" runat="server" alt="" />
    <asp:Label ID="Label1" runat="server" />
    <table><tr id="trFilterControls" runat="server"><td></td></tr></table>
    <asp:DropDownList ID="ddlFilterService" runat="server" DataTextField="Service" DataValueField="IdService" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList>
    <uc:SupplyTrackAutocompleteNoRequired ID="acOrigin" runat="server" WebServiceType="OriginDestination" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Route %>" /> <uc:SupplyTrackAutoCompleteRoutes ID="ctrlRoute" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Destination %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="acDestination" runat="server" WebServiceType="OriginDestination" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipment %>" /> <asp:DropDownList ID="ddlFilterEquipment" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="ddlFilterRouteType" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="ddlFilterTransport" runat="server" DataTextField="Name" DataValueField="IdCatalog" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="ddlFilterLoadType" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="ddlFilterUsageType" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList>
    <asp:Button ID="btnFilters" Text="<%$ Resources:SupplyTrack, Filters %>" runat="server" OnClick="btnFilters_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="UpdateGrdiDetails" runat="server" UpdateMode="Always"><ContentTemplate>
    <asp:GridView ID="grdListDetail" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataKeyNames="IdQuoteDetail" OnRowDataBound="grdListDetail_RowDataBound" OnPageIndexChanging="grdListDetail_PageIndexChanging"><Columns>
        <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lbVariance" Text="<%$ Resources:SupplyTrack, Variance %>" runat="server" Visible="false" /><asp:Label ID="lblVariance" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, LibraryNumber %>" DataField="NumberLibrary" />
        <asp:BoundField DataField="Service" HeaderText="<%$ Resources:SupplyTrack, Service %>" />
        <asp:BoundField DataField="Origin" HeaderText="<%$ Resources:SupplyTrack, Origin %>" />
        <asp:BoundField DataField="Destination" HeaderText="<%$ Resources:SupplyTrack, Destination %>" />
        <asp:BoundField DataField="LogisticRoute" HeaderText="<%$ Resources:SupplyTrack, LogisticRoute %>" />
        <asp:BoundField DataField="Equipment" HeaderText="<%$ Resources:SupplyTrack, Equipment %>" />
        <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, ChargeType %>" DataField="ChargeType" />
        <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, MeasureType %>" DataField="MeasureType" />
        <asp:BoundField DataField="Cost" HeaderText="<%$ Resources:SupplyTrack, Cost %>" />
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblPremium" runat="server" /><asp:Image ID="imgSupplier" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CausesValidation="false" CommandArgument='<%# Eval("IdQuoteDetail") %>' OnClick="btnEdit_Click" /><asp:Label ID="LabelEdit" runat="server" /><asp:LinkButton ID="lnkCopy" Text="<%$ Resources:SupplyTrack, Copy %>" runat="server" CausesValidation="false" CommandArgument='<%# Eval("IdQuoteDetail") %>' OnClick="btnSameItem_Click" /></ItemTemplate></asp:TemplateField>
    </Columns></asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdateMessage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblError" runat="server" />
    <asp:UpdatePanel ID="Updatebuttons" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAddDetail" Text="<%$ Resources:SupplyTrack, AddDetail %>" runat="server" OnClick="btnAddDetail_Click" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClick="btnClose_Click" />
    <input type="button" id="btnCopyQuote" value="<%$ Resources:SupplyTrack, CopyQuote %>" runat="server" />
    <asp:Button ID="btnCreatePO" Text="<%$ Resources:SupplyTrack, CreatePO %>" runat="server" Visible="false" OnClick="btnCreatePO_Click" />
    <dramwind:Dialog ID="DialogCloseQuote" runat="server">
    <asp:Label ID="lblDialogCloseQuote" runat="server" />
    <asp:Button ID="btnCloseQuote" Text="<%$ Resources:SupplyTrack, CloseQuote %>" runat="server" OnClick="btnCloseQuote_Click" />
    </dramwind:Dialog>
    <asp:HiddenField ID="hdnIdQuote" runat="server" />
    <dramwind:Dialog ID="dlgAddDetail" runat="server"><asp:UpdatePanel ID="UpdateAddDetail" runat="server" UpdateMode="Always"><ContentTemplate>
    <asp:HiddenField ID="hdnQuoteDetail" runat="server" />
    <%-- grdQuote: one row holding the line being typed: its quote, options and costs grids (Controls 1, 3 and 7 of the cell) and the route's map image (Controls 5) --%>
    <asp:GridView ID="grdQuote" runat="server" AutoGenerateColumns="false"><Columns><asp:TemplateField><ItemTemplate>
            <asp:GridView ID="grdQuoteDetail" runat="server" AutoGenerateColumns="false"><Columns>
                <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtItem" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LibraryNumber %>" /> <asp:DropDownList ID="ddlNumberLibrary" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Service %>" /> <asp:DropDownList ID="ddlService" runat="server" DataTextField="Service" DataValueField="IdService" AppendDataBoundItems="true" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlService_selectedIndexChanged"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlQuote" runat="server" DataTextField="Name" DataValueField="IdCatalog" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlTransport" runat="server" DataTextField="Name" DataValueField="IdCatalog" AppendDataBoundItems="true" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlTransport_selectedIndexChanged"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList><asp:HiddenField ID="hdnTrasnport" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><uc:SupplyTrackAutocompleteNoRequired ID="AutoCompleteOrigin" runat="server" WebServiceType="OriginDestination" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Destination %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="AutoCompleteDestination" runat="server" WebServiceType="OriginDestination" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Route %>" /> <uc:SupplyTrackAutoCompleteRoutes ID="AutoCompleteRoutes" runat="server" /></ItemTemplate></asp:TemplateField>
            </Columns></asp:GridView>
            <asp:GridView ID="grdQuoteOptions" runat="server" AutoGenerateColumns="false"><Columns>
                <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RouteType %>" /> <asp:DropDownList ID="ddlTypeRoute" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList><asp:CompareValidator ID="validateTypeRoute" runat="server" ControlToValidate="ddlTypeRoute" Operator="NotEqual" ValueToCompare="-1" Enabled="false" ErrorMessage="*" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlLineNavy" runat="server" DataTextField="Nombre" DataValueField="IdCarrier3" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:TextBox ID="TransitTime" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitOfMeasure %>" /> <asp:DropDownList ID="ddlMeasuramentTime" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList><asp:CompareValidator ID="validateMeasuramentUnit" runat="server" ControlToValidate="ddlMeasuramentTime" Operator="NotEqual" ValueToCompare="-1" Enabled="false" ErrorMessage="*" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlEquipment" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlEquipment_selectedIndexChanged"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList><asp:CompareValidator ID="validateEquipment" runat="server" ControlToValidate="ddlEquipment" Operator="NotEqual" ValueToCompare="-1" Enabled="false" ErrorMessage="*" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtQuantityW" runat="server" />WUM <asp:DropDownList ID="dropWUM" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList><asp:Label ID="lblQuantityW" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtQuantityV" runat="server" />VUM <asp:DropDownList ID="dropVUM" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList><asp:Label ID="lblQuantityV" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlCharge" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList><asp:CompareValidator ID="validateCharge" runat="server" ControlToValidate="ddlCharge" Operator="NotEqual" ValueToCompare="-1" Enabled="false" ErrorMessage="*" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlMeasurament" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlMeasuramentUnit" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
            </Columns></asp:GridView>
            <asp:Image ID="imgMap" runat="server" />
            <asp:GridView ID="grdQuoteCosts" runat="server" AutoGenerateColumns="false"><Columns>
                <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtCost" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TimeVariance %>" /> <asp:CheckBox ID="cbTimeVariance" runat="server" /><a id="lnkEdit" runat="server"></a></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Label ID="lblCurrencyValue" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CostType %>" /> <asp:DropDownList ID="ddlTypeCost" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtInitialRange" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalRango %>" /> <asp:TextBox ID="txtFinalRange" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Minimum %>" /> <asp:TextBox ID="txtMinimum" runat="server" /><asp:RadioButton ID="rdbUM" runat="server" GroupName="MinimumType" /><asp:RadioButton ID="rdbCost" runat="server" GroupName="MinimumType" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Premium %>" /> <asp:CheckBox ID="chkPremium" runat="server" /></ItemTemplate></asp:TemplateField>
            </Columns></asp:GridView>
    </ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    <asp:HiddenField ID="hdnInitialParameters" runat="server" />
    <asp:Label ID="lblError2" runat="server" />
    <asp:Button ID="btnSave" Text="<%$ Resources:SupplyTrack, Save %>" runat="server" OnClick="btnSave_Click" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancel_Click" />
    </ContentTemplate></asp:UpdatePanel></dramwind:Dialog>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function FillMap() {
    var cell = stControl('grdQuote').rows[1].cells[0];
    cell.appendChild(document.createTextNode(stControl('hdnInitialParameters').value.split('|').join(' - ')));
}
function setModalIE() { document.body.style.overflow = 'hidden'; }
function showDialogCloseQuote() { DialogCloseQuote.Open(); }
</script>
</asp:Content>
