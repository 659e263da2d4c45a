<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CopyQuote" %>
<%-- Pag_CopyQuote: a new quote made of the one Pag_Quote had open (Session idOriginalQuote): its header typed, its lines copied, the original closed --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPort" Src="~/WEB/UserControls/SupplyTrackSearchPort.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:UpdatePanel ID="UpdateHeader" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblHeaderInfo" runat="server" />
    <input type="hidden" id="Hidden1" runat="server" />
    <asp:Label ID="lblSupplierNumberQuote" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierQuoteNumber %>" /> <asp:TextBox ID="txtSupplierNumberQuote" runat="server" />
    <asp:RequiredFieldValidator ID="rfvnumberQuote" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtSupplierNumberQuote" />
    <asp:Label ID="lblValidity" runat="server" />
    <asp:Label ID="lblSupplierDateQuote" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDate %>" /> <asp:TextBox ID="txtOrderDate" runat="server" />
    <dramcale:Calendar ID="calSupplierQuoteDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeSupplierQuoteDate" runat="server" TargetControlID="txtOrderDate" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="rfvtxtOrderDate" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtOrderDate" />
    <ajax:MaskedEditValidator ID="MEValidatorOrderDate" runat="server" ControlExtender="meeSupplierQuoteDate" ControlToValidate="txtOrderDate" />
    <asp:Label ID="Label4" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDate %>" /> <asp:TextBox ID="txtOrderDateV" runat="server" />
    <dramcale:Calendar ID="calendarDateValidate" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtOrderDateV" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="rfvtxtOrderDateV" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtOrderDateV" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtOrderDateV" />
    <asp:Label ID="lblbNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Number %>" /> <asp:TextBox ID="txtNumber" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtNumber" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtNumber" />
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
    <asp:RequiredFieldValidator ID="rfvtxtOrderDateTo" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtOrderDateTo" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlExtender="MaskedEditExtender2" ControlToValidate="txtOrderDateTo" />
    <asp:Label ID="lblvalidatortxtOrderDateTo" runat="server" />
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
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click_DateValid" />
    <input type="hidden" id="txtIdOriginalQuote" runat="server" />
    <input type="hidden" id="txtIdQuote" runat="server" />
    <asp:Label ID="lblMess" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:Panel ID="pnlGridView" runat="server" />
    <%-- grdQuote: the copy's lines, one column per ColumnQuote (Item 0 ... Id 28): the value's label and the control that edits it --%>
    <asp:GridView ID="grdQuote" runat="server" AutoGenerateColumns="false" OnRowCancelingEdit="grdQuote_CancelingEdit" OnRowUpdating="grdQuote_RowUpdating" OnRowEditing="grdQuote_RowEditing" OnRowDeleting="grdQuote_RowDeleting"><Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>"><ItemTemplate><asp:Label ID="lblItem" runat="server" /><asp:TextBox ID="txtItem" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Service %>"><ItemTemplate><asp:Label ID="lblService" runat="server" /><asp:DropDownList Visible="false" ID="ddlService" runat="server" DataTextField="Service" DataValueField="IdService" AppendDataBoundItems="true" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="ddlService_selectedIndexChanged"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Annex %>"><ItemTemplate><asp:Label ID="lblAnnex" runat="server" /><asp:DropDownList Visible="false" ID="ddlQuote" runat="server" DataTextField="Name" DataValueField="IdCatalog" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Transport %>"><ItemTemplate><asp:Label ID="lblTransport" runat="server" /><asp:DropDownList Visible="false" ID="ddlTransport" runat="server" DataTextField="Name" DataValueField="IdCatalog" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Origin %>"><ItemTemplate><asp:Label ID="lblOrigin" runat="server" /><uc:SupplyTrackSearchPort ID="searchOrigin" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Origin %>" Visible="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Destination %>"><ItemTemplate><asp:Label ID="lblDestination" runat="server" /><uc:SupplyTrackSearchPort ID="searchDestination" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Destination %>" Visible="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Map %>"><ItemTemplate><input type="button" id="btnViewMapMenu" value="<%$ Resources:SupplyTrack, ViewMap %>" runat="server" visible="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RouteType %>"><ItemTemplate><asp:Label ID="lblTypeRoute" runat="server" /><asp:DropDownList Visible="false" ID="ddlTypeRoute" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ShippingLine %>"><ItemTemplate><asp:Label ID="lblNavyLine" runat="server" /><asp:DropDownList Visible="false" ID="ddlLineNavy" runat="server" DataTextField="Nombre" DataValueField="IdCarrier3" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TransitTime %>"><ItemTemplate><asp:Label ID="lblTransitTime" runat="server" /><asp:TextBox ID="TransitTime" runat="server" Visible="false" /><asp:Label ID="lblMeasuramentTime" runat="server" /><asp:DropDownList Visible="false" ID="ddlMeasuramentTime" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Equipment %>"><ItemTemplate><asp:Label ID="lblEquipment" runat="server" /><asp:DropDownList Visible="false" ID="ddlEquipment" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ChargeType %>"><ItemTemplate><asp:Label ID="lblChargeType" runat="server" /><asp:DropDownList Visible="false" ID="ddlCharge" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><asp:Label ID="lblQuantity" runat="server" /><asp:TextBox ID="txtQuantity" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, MeasureType %>"><ItemTemplate><asp:Label ID="lblMeasurament" runat="server" /><asp:DropDownList Visible="false" ID="ddlMeasurament" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UnitOfMeasurement %>"><ItemTemplate><asp:Label ID="lblMeasuramentUnit" runat="server" /><asp:DropDownList Visible="false" ID="ddlMeasuramentUnit" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Cost %>"><ItemTemplate><asp:Label ID="lblCost" runat="server" /><asp:TextBox ID="txtCost" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CostType %>"><ItemTemplate><asp:Label ID="lblTypeCost" runat="server" /><asp:DropDownList Visible="false" ID="ddlTypeCost" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, From %>"><ItemTemplate><asp:Label ID="lblInitialRange" runat="server" /><asp:TextBox ID="txtInitialRange" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, To %>"><ItemTemplate><asp:Label ID="lblFinalRange" runat="server" /><asp:TextBox ID="txtFinalRange" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RangeUnitOfMeasurement %>"><ItemTemplate><asp:Label ID="lblRangeUnitMeasurement" runat="server" /><asp:DropDownList Visible="false" ID="ddlRangeUnitMeasurement" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Minimum %>"><ItemTemplate><asp:Label ID="lblMinimum" runat="server" /><asp:TextBox ID="txtMinimum" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, MinimumUnitOfMeasurement %>"><ItemTemplate><asp:Label ID="lblMinUnitMeasurement" runat="server" /><asp:DropDownList Visible="false" ID="ddlMinUnitMeasurement" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Premium %>"><ItemTemplate><asp:CheckBox ID="chkPremium" runat="server" Visible="false" /><asp:Label ID="lblPremium0" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><asp:CheckBox ID="chkDelete" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="lkbEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="lkbUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="lkbCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="lkbDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblId" runat="server" /></ItemTemplate></asp:TemplateField>
    </Columns></asp:GridView>
    <asp:Label ID="lblTotal" runat="server" />
    <asp:Label ID="lblTotalS" runat="server" />
    <asp:Label ID="lblPremium" runat="server" />
    <asp:Label ID="lblPremiumS" runat="server" />
    <asp:Button ID="btnAddDetail" Text="<%$ Resources:SupplyTrack, AddDetail %>" runat="server" OnClick="btnAddDetail_Click" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <asp:Button ID="btnCancelAdd" Text="<%$ Resources:SupplyTrack, CancelAdd %>" runat="server" OnClick="btnCancelAdd_Click" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" Visible="false" OnClick="btnClose_Click" />
<script type="text/javascript">
function RepeatDetail() { var box = document.querySelector('table[id*="grd"] input[type="text"]'); if (box) box.focus(); }
</script>
</asp:Content>
