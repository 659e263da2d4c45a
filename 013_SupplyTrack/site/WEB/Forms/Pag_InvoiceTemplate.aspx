<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_InvoiceTemplate" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_InvoiceTemplate (module 10): invoice templates, the header values a new invoice starts from. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" CausesValidation="false" />
    <asp:Panel ID="Panel1" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:HiddenField ID="hdnCustomerSupplierLocationId" runat="server" />
    <asp:HiddenField ID="hdnCustomerSupplierId" runat="server" />
    <asp:HiddenField ID="hdnCustomerSupplierIdAux" runat="server" />
    <asp:Label ID="lblTemplateName" runat="server" />
    <asp:TextBox ID="txtTemplateName" runat="server" />
    <asp:RequiredFieldValidator ID="rfvTemplateName" runat="server" ControlToValidate="txtTemplateName" Text="*" />
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rdbOperationType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rdbOperationType_OnSelectedIndexChanged"><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Purchase %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Sale %>" /></asp:RadioButtonList>
    <asp:Label ID="lblSupplierClientLocation" runat="server" />
    <asp:TextBox ID="txtSupplierClientLocation" runat="server" />
    <asp:HiddenField ID="hdnSupplierLocationNumber" runat="server" />
    <asp:Button ID="btnValSupplierClientLocation" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValSupplierClientLocation_Click" />
    <asp:Button ID="btnSearchSupplierLocation" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClientClick="OpenWindowSearchSupplier(); return false;" />
    <asp:Button ID="btnSearchClientLocation" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClientClick="OpenWindowSearchCustomer(); return false;" />
    <asp:Label ID="lblLocation" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:TextBox ID="txtLocation" runat="server" />
    <asp:HiddenField ID="hdnDestinationLocationId" runat="server" />
    <asp:HiddenField ID="hdnDestinationLocationNumber" runat="server" />
    <asp:Button ID="btnValLocation" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValLocation_Click" />
    <asp:Button ID="btnSearchLocation" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClientClick="OpenWindowSearchDestinationLocation(); return false;" OnClick="btnSearchLocation_Click" />
    <asp:Label ID="lblInfoSupplierEntityNumber" runat="server" />
    <asp:Label ID="lblInfoDestinationNumber" runat="server" />
    <asp:Label ID="lblInfoSupplierName" runat="server" />
    <asp:Label ID="lblInfoDestinationName" runat="server" />
    <asp:Label ID="lblInfoSupplierAdress" runat="server" />
    <asp:Label ID="lblInfoDestinationAdress" runat="server" />
    <asp:Label ID="lblInfoSupplierCity" runat="server" />
    <asp:Label ID="lblInfoSupplierZipCode" runat="server" />
    <asp:Label ID="lblInfoDestinationCity" runat="server" />
    <asp:Label ID="lblInfoDestinationZipCode" runat="server" />
    <asp:Label ID="lblInfoSupplierState" runat="server" />
    <asp:Label ID="lblInfoDestinationState" runat="server" />
    <asp:Label ID="lblInfoSupplierCountry" runat="server" />
    <asp:Label ID="lblInfoDestinationCountry" runat="server" />
    <table><tr id="trBehalfTo" runat="server"><td></td></tr></table>
    <asp:TextBox ID="txtAutoBehalfCompany" runat="server" />
    <asp:HiddenField ID="hdnIdCompanyShipper" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliverTo %>" /> <asp:TextBox ID="txtAutoDeliverTo" runat="server" />
    <asp:HiddenField ID="hdnDeliverTo" runat="server" />
    <table><tr id="trBehalfToName" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfName" runat="server" />
    <input type="text" id="inpDeliverToName" runat="server" />
    <table><tr id="trBehalfToAddress" runat="server"><td></td></tr></table>
    <input type="text" id="inpBehalfAddress" runat="server" />
    <input type="text" id="inpDeliverToAddress" runat="server" />
    <table><tr id="trBehalfToCity" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfCity" runat="server" />
    <input type="text" id="inpBehalfZipCode" runat="server" />
    <input type="text" id="inpDeliverToCity" runat="server" />
    <input type="text" id="Text2" runat="server" />
    <table><tr id="trBehalfToState" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfState" runat="server" />
    <input type="text" id="inpDeliverToState" runat="server" />
    <table><tr id="trBehalfToCountry" runat="server"><td></td></tr></table>
    <input type="text" id="inpInfoBehalfCountry" runat="server" />
    <input type="text" id="inpDeliverToCountry" runat="server" />
    <asp:Label ID="lblSequence" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Secuencia %>" /> <asp:TextBox ID="txtSequence" runat="server" />
    <asp:RequiredFieldValidator ID="rfvSequence" runat="server" ControlToValidate="txtSequence" Text="*" />
    <asp:CompareValidator ID="cvSequence" runat="server" ControlToValidate="txtSequence" Operator="DataTypeCheck" Type="Integer" Text="*" />
    <asp:Label ID="lblPrefix" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Prefix %>" /> <asp:TextBox ID="txtPrefix" runat="server" />
    <asp:Label ID="lblInitialValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialValue %>" /> <asp:TextBox ID="txtInitialValue" runat="server" />
    <asp:Label ID="lblIncoterm" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Incoterm %>" /> <asp:DropDownList ID="ddlIncoterm" runat="server" DataTextField="Name" DataValueField="IdCatalog" />
    <asp:Label ID="lblCurrency" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="ddlCurrency" runat="server" DataTextField="Name" DataValueField="IdCatalog" />
    <asp:Label ID="lblCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:HiddenField ID="hdnCarrierLocationId" runat="server" />
    <asp:HiddenField ID="hdnCarrierLocationNumber" runat="server" />
    <asp:Button ID="btnValCarrier" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValCarrier_Click" />
    <asp:Button ID="btnSearchCarrier" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClientClick="OpenWindowSearchCarrierLocation(); return false;" OnClick="btnSearchCarrier_Click" />
    <asp:Label ID="lblPaymentTerms" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentTerms %>" /> <asp:DropDownList ID="ddlPaymentTerms" runat="server" DataTextField="Name" DataValueField="IdCatalog" />
    <asp:Label ID="lblCarrierName" runat="server" />
    <asp:Label ID="lblInfoCarrierName" runat="server" />
    <asp:Label ID="lblCarrierAdress" runat="server" />
    <asp:Label ID="lblInfoCarrierAdress" runat="server" />
    <asp:Label ID="lblCarrierCity" runat="server" />
    <asp:Label ID="lblInfoCarrierCity" runat="server" />
    <asp:Label ID="lblInfoCarrierZipCode" runat="server" />
    <asp:Label ID="lblCarrierState" runat="server" />
    <asp:Label ID="lblInfoCarrierState" runat="server" />
    <asp:Label ID="lblCarrierCountry" runat="server" />
    <asp:Label ID="lblInfoCarrierCountry" runat="server" />
    <asp:Label ID="lblLegendEN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegendEnglish %>" /> <asp:TextBox ID="txtLegendEN" runat="server" />
    <asp:Label ID="lblLegendES" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegendSpanish %>" /> <asp:TextBox ID="txtLegendES" runat="server" />
    <asp:HiddenField ID="hdnIdInvoiceTemplate" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:GridView ID="grdResults" runat="server" AutoGenerateColumns="false" DataKeyNames="IdInvoiceTemplate" AllowPaging="true" OnRowDeleting="grdResults_OnRowDeletingClick" OnPageIndexChanging="grdResults_PageIndexChanging" OnSelectedIndexChanged="grdResults_SelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundField DataField="TemplateName" HeaderText="<%$ Resources:SupplyTrack, Template %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, SupplierClientLocation %>" DataField="SupplierClientLocation" />
            <asp:BoundField DataField="DestinationLocation" HeaderText="<%$ Resources:SupplyTrack, DestinationLocation %>" />
            <asp:BoundField DataField="PatternPrefix" HeaderText="<%$ Resources:SupplyTrack, Prefix %>" />
            <asp:CommandField ShowDeleteButton="true" Visible="false" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
        </Columns>
    </asp:GridView>
    <dramwind:Dialog ID="dlgInvoiceTemplate" runat="server">
    <asp:Label ID="lblInvoiceTemplatedlg" runat="server" Text="<%$ Resources:SupplyTrack, DeleteCurrentRegister %>" />
    <asp:HiddenField ID="hdnIdInvoiceTemplateDlg" runat="server" />
    <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinue_Click" CausesValidation="false" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancel_Click" CausesValidation="false" />
    </dramwind:Dialog>
</asp:Content>
