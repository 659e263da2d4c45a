<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MaxMinConfiguration" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- Pag_MaxMinConfiguration (module 09): a max/min configuration (?IdMaxMinConfiguration=N): its header (part/supplier
     (0) or model/customer (1), the part/model, the dates; btnApplyHeader stores it) and its chain of locations
     (origin O, intermediate I, final destination D) with contacts, carriers, packing lot and the inventory levels. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <%-- The locations tree is first drawn by udpTreeLocations' partial update, which brings neither the TreeView's script
         (TreeView_HoverNode, ...) nor its data block: the tree uses no client script (EnableClientScript false), its
         expand/collapse posts back inside that panel --%>
    <h1 id="h1" runat="server"></h1>
    <asp:Button ID="btnNew" runat="server" Text="+" OnClientClick="location.href = 'Pag_MaxMinConfiguration.aspx'; return false;" CausesValidation="false" />
    <asp:Button ID="btnSearch" runat="server" Text="..." OnClientClick="location.href = 'Pag_SearchMaxMinConfiguration.aspx'; return false;" CausesValidation="false" />
    <asp:UpdatePanel ID="udpSummary" runat="server"><ContentTemplate>
        <asp:Label ID="lblSummarySupplierCustomerText" runat="server" /> <asp:Label ID="lblSummarySupplierCustomer" runat="server" />
        <asp:Label ID="lblSummaryPartModelText" runat="server" /> <asp:Label ID="lblSummaryPartModel" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpHeader" runat="server"><ContentTemplate>
    <table>
        <tr><td></td><td>
            <asp:UpdatePanel ID="udpOperationType" runat="server"><ContentTemplate>
                <asp:RadioButtonList ID="rblConfigurationType" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblConfigurationType_SelectedIndexChanged">
                    <asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, PartSupplier %>" />
                    <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, ModelCustomer %>" />
                </asp:RadioButtonList>
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr><td></td><td>
            <asp:UpdatePanel ID="udpSupplierCustomer" runat="server"><ContentTemplate>
                <uc:SupplyTrackSearchEntity ID="seSupplierCustomer" runat="server" OnValidated="seSupplierCustomer_Validated" OnCleared="seSupplierCustomer_Cleared" />
                <asp:CompareValidator ID="cmvSupplierCustomer" runat="server" ControlToValidate="seSupplierCustomer$hdnObjectId" Operator="NotEqual" ValueToCompare="-1" Text="*" ValidationGroup="Header" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr><td></td><td>
            <asp:UpdatePanel ID="udpPartModel" runat="server"><ContentTemplate>
                <uc:SupplyTrackSearchPartModel ID="spmPartModel" runat="server" OnValidated="spmPartModel_Validated" OnCleared="spmPartModel_Cleared" />
                <asp:CompareValidator ID="cmvPartModel" runat="server" ControlToValidate="spmPartModel$hdnObjectId" Operator="NotEqual" ValueToCompare="-1" Text="*" ValidationGroup="Header" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /></td><td>
            <asp:TextBox ID="txtInitialDate" runat="server" />
            <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" ValidationGroup="Header" Text="*" />
            <asp:RequiredFieldValidator ID="rfvInitialDate" runat="server" ControlToValidate="txtInitialDate" Text="*" ValidationGroup="Header" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
            <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="mevEndDate" runat="server" ControlExtender="meeEndDate" ControlToValidate="txtEndDate" ValidationGroup="Header" Text="*" />
        </td></tr>
    </table>
    <asp:Button ID="btnApplyHeader" runat="server" Text="OK" OnClick="btnApplyHeader_Click" ValidationGroup="Header" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate>
        <asp:Label ID="lblMessages" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpDestinationInformation" runat="server"><ContentTemplate>
    <div id="divDestinationsInformation" runat="server" visible="false">
        <asp:UpdatePanel ID="udpTreeLocations" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <table id="tblTreeLocations" runat="server">
            <tr><td id="tdTreeToolBar" runat="server">
                <asp:Button ID="btnAddLocation" runat="server" Text="+" OnClick="btnAddLocation_Click" CausesValidation="false" />
                <asp:Button ID="btnEditLocation" runat="server" Text="..." OnClick="btnEditLocation_Click" CausesValidation="false" />
                <asp:Button ID="btnDeleteLocation" runat="server" Text="X" OnClick="btnDeleteLocation_Click" CausesValidation="false" />
                <asp:Button ID="btnMoveLocationUp" runat="server" Text="^" OnClick="btnMoveLocationUp_Click" CausesValidation="false" />
                <asp:Button ID="btnMoveLocationDown" runat="server" Text="v" OnClick="btnMoveLocationDown_Click" CausesValidation="false" />
            </td></tr>
            <tr><td><asp:TreeView ID="trvLocations" runat="server" EnableClientScript="false" OnSelectedNodeChanged="trvLocations_SelectedNodeChanged" /></td></tr>
        </table>
        </ContentTemplate></asp:UpdatePanel>
        <asp:UpdatePanel ID="udpLocationInformation" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <table id="tblLocationInformation" runat="server" visible="false">
            <tr><td></td><td>
                <asp:RadioButtonList ID="rblLocationPosition" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblLocationPosition_SelectedIndexChanged">
                    <asp:ListItem Value="O" Selected="True" Text="<%$ Resources:SupplyTrack, Origin %>" />
                    <asp:ListItem Value="I" Text="<%$ Resources:SupplyTrack, Intermediate %>" />
                    <asp:ListItem Value="D" Text="<%$ Resources:SupplyTrack, FinalDestination %>" />
                </asp:RadioButtonList>
            </td></tr>
            <tr><td></td><td>
                <asp:UpdatePanel ID="udpDestination" runat="server" UpdateMode="Conditional"><ContentTemplate>
                    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Destination %>" /> <uc:SupplyTrackSearchLocation ID="slDestination" runat="server" OnValidated="slDestination_Validated" OnCleared="slDestination_Cleared" />
                    <asp:CompareValidator ID="cmvLocation" runat="server" ControlToValidate="slDestination$hdnObjectId" Operator="NotEqual" ValueToCompare="-1" Text="*" ValidationGroup="Location" />
                </ContentTemplate></asp:UpdatePanel>
            </td></tr>
            <tr><td></td><td><asp:Label ID="lblOrigin" runat="server" /> <asp:Label ID="lblDestination" runat="server" /></td></tr>
            <tr><td></td><td>
                <asp:UpdatePanel ID="udpLocationContacts" runat="server" UpdateMode="Conditional"><ContentTemplate>
                    <asp:GridView ID="grdLocationContacts" runat="server" AutoGenerateColumns="false" DataSource='<%# LocationContacts %>' OnRowDataBound="grdLocationContacts_RowDataBound">
                        <Columns>
                            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="ckbSelectContact" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:BoundField DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
                            <asp:BoundField DataField="Login" HeaderText="<%$ Resources:SupplyTrack, User %>" />
                            <asp:BoundField DataField="Email" HeaderText="<%$ Resources:SupplyTrack, EMail %>" />
                        </Columns>
                    </asp:GridView>
                    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AlsoNotify %>" /> <asp:TextBox ID="txtAlsoNotify" runat="server" />
                    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AlsoNotifyLanguage %>" /> <asp:DropDownList ID="ddlAlsoNotifyLanguage" runat="server" DataTextField="Name" DataValueField="IdCatalog" />
                </ContentTemplate></asp:UpdatePanel>
            </td></tr>
            <tr><td></td><td>
                <asp:UpdatePanel ID="udpTransportSuppliers" runat="server" UpdateMode="Conditional"><ContentTemplate>
                    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSupplier %>" /> <uc:SupplyTrackSearchEntity ID="seTransportSupplier" runat="server" OnValidated="seTransportSupplier_Validated" />
                    <asp:GridView ID="grdTransportSuppliers" runat="server" AutoGenerateColumns="false" DataSource='<%# LocationTransportSuppliers %>' OnRowDeleting="grdTransportSuppliers_RowDeleting">
                        <Columns>
                            <asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
                            <asp:BoundField DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
                            <asp:CommandField ShowDeleteButton="true" DeleteText="X" />
                        </Columns>
                    </asp:GridView>
                    <asp:CustomValidator ID="cuvTransportSupplier" runat="server" OnServerValidate="cuvTransportSupplier_ServerValidate" Text="*" ValidationGroup="Location" />
                </ContentTemplate></asp:UpdatePanel>
            </td></tr>
            <tr><td></td><td>
                <asp:UpdatePanel ID="udpPackingLot" runat="server" UpdateMode="Conditional"><ContentTemplate>
                    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackingLot %>" /> <asp:TextBox ID="txtPackingLot" runat="server" />
                    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackageSettings %>" /> <asp:DropDownList ID="ddlPackageSettings" runat="server" AppendDataBoundItems="true" DataTextField="PackageType" DataValueField="IdPackageSetting"><asp:ListItem Value="-1" /></asp:DropDownList>
                    <asp:HiddenField ID="hdnIdCUM" runat="server" Value="-1" />
                    <asp:CompareValidator ID="cmvPackingLot" runat="server" ControlToValidate="txtPackingLot" Operator="DataTypeCheck" Type="Double" Text="*" ValidationGroup="Location" />
                    <a id="aShippingSchedule" runat="server" href="#"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShippingSchedule %>" /></a>
                </ContentTemplate></asp:UpdatePanel>
            </td></tr>
            <tr id="trInventoryLevels1" runat="server"><td></td><td>
                <input type="radio" id="rdbLeadTimeHours" runat="server" name="leadTime" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Hours %>" />
                <input type="radio" id="rdbLeadTimeDays" runat="server" name="leadTime" checked="true" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Days %>" />
                <asp:UpdatePanel ID="udpHoursPerDay" runat="server" UpdateMode="Conditional"><ContentTemplate><asp:Label ID="lblHoursPerDay" runat="server" /></ContentTemplate></asp:UpdatePanel>
                <asp:CheckBox ID="ckbUpdateConsumptionFromRelease" runat="server" />
            </td></tr>
            <tr id="trInventoryLevels2" runat="server"><td></td><td>
                <asp:TextBox ID="txtSupplierCapacity" runat="server" Text="0" /><asp:HiddenField ID="hdnSupplierCapacity" runat="server" />
                <asp:CompareValidator ID="cmvSupplierCapacity" runat="server" ControlToValidate="txtSupplierCapacity" Operator="DataTypeCheck" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:RequiredFieldValidator ID="rfvSupplierCapacity" runat="server" ControlToValidate="txtSupplierCapacity" Text="*" ValidationGroup="Location" />
                <asp:TextBox ID="txtMinimumConsumption" runat="server" Text="0" /><asp:HiddenField ID="hdnMinimumConsumption" runat="server" />
                <asp:CompareValidator ID="cmvMinimumConsumption" runat="server" ControlToValidate="txtMinimumConsumption" Operator="DataTypeCheck" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:RequiredFieldValidator ID="rfvMinimumConsumption" runat="server" ControlToValidate="txtMinimumConsumption" Text="*" ValidationGroup="Location" />
            </td></tr>
            <tr id="trInventoryLevels3" runat="server"><td></td><td>
                <asp:TextBox ID="txtDedicatedPercentage" runat="server" Text="100" />
                <asp:RangeValidator ID="rnvDedicatedPercentage" runat="server" ControlToValidate="txtDedicatedPercentage" MinimumValue="0" MaximumValue="100" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:RequiredFieldValidator ID="rfvDedicatedPercentage" runat="server" ControlToValidate="txtDedicatedPercentage" Text="*" ValidationGroup="Location" />
                <asp:TextBox ID="txtMaximumConsumption" runat="server" Text="0" /><asp:HiddenField ID="hdnMaximumConsumption" runat="server" />
                <asp:CompareValidator ID="cmvMaximumConsumption" runat="server" ControlToValidate="txtMaximumConsumption" Operator="DataTypeCheck" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:RequiredFieldValidator ID="rfvMaximumConsumption" runat="server" ControlToValidate="txtMaximumConsumption" Text="*" ValidationGroup="Location" />
            </td></tr>
            <tr id="trInventoryLevels4" runat="server"><td></td><td>
                <asp:TextBox ID="txtTotalDedicated" runat="server" Text="0" /><asp:HiddenField ID="hdnTotalDedicated" runat="server" />
                <asp:CompareValidator ID="cmvTotalDedicated" runat="server" ControlToValidate="txtTotalDedicated" Operator="DataTypeCheck" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:RequiredFieldValidator ID="rfvTotalDedicated" runat="server" ControlToValidate="txtTotalDedicated" Text="*" ValidationGroup="Location" />
                <asp:TextBox ID="txtAverageConsumption" runat="server" Text="0" /><asp:HiddenField ID="hdnAverageConsumption" runat="server" />
                <asp:CompareValidator ID="cmvAverageConsumption" runat="server" ControlToValidate="txtAverageConsumption" Operator="DataTypeCheck" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:CompareValidator ID="cmvAverageConsumptionForStock" runat="server" ControlToValidate="txtAverageConsumption" Operator="GreaterThanEqual" ValueToCompare="0" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:RequiredFieldValidator ID="rfvAverageConsumption" runat="server" ControlToValidate="txtAverageConsumption" Text="*" ValidationGroup="Location" />
            </td></tr>
            <tr id="trInventoryLevels5" runat="server"><td></td><td>
                <asp:TextBox ID="txtTransitTime" runat="server" Text="0" /><asp:HiddenField ID="hdnTransitTime" runat="server" />
                <input type="button" id="ButtonSearchLogicRoute" runat="server" value="..." />
                <asp:CompareValidator ID="cmvTransitTime" runat="server" ControlToValidate="txtTransitTime" Operator="DataTypeCheck" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:RequiredFieldValidator ID="rfvTransitTime" runat="server" ControlToValidate="txtTransitTime" Text="*" ValidationGroup="Location" />
                <input type="radio" id="rdbStockInTimeUnit" runat="server" name="stockUnit" />
                <asp:Label ID="lblStockTimeUnit" runat="server" />
                <input type="radio" id="rdbStockInQuantityUnit" runat="server" name="stockUnit" checked="true" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" />
            </td></tr>
            <tr id="trInventoryLevels6" runat="server"><td></td><td>
                <asp:TextBox ID="txtHandlingTime" runat="server" Text="0" /><asp:HiddenField ID="hdnHandlingTime" runat="server" />
                <asp:RequiredFieldValidator ID="rfvHandlingTime" runat="server" ControlToValidate="txtHandlingTime" Text="*" ValidationGroup="Location" />
                <asp:TextBox ID="txtSafetyStockTime" runat="server" Text="0" /><asp:Label ID="lblSafetyStockTime" runat="server" /><asp:HiddenField ID="hdnSafetyStockTime" runat="server" />
                <asp:TextBox ID="txtSafetyStockQty" runat="server" Text="0" /><asp:Label ID="lblSafetyStockQty" runat="server" />
                <asp:CompareValidator ID="CompareValidatorStockSafety" runat="server" ControlToValidate="txtSafetyStockQty" ControlToCompare="txtMinimumQty" Operator="LessThanEqual" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:CompareValidator ID="CompareValidatorStockSafetyTime" runat="server" ControlToValidate="txtSafetyStockTime" ControlToCompare="txtMinimumTime" Operator="LessThanEqual" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:CompareValidator ID="cmvSafetyStock" runat="server" ControlToValidate="txtSafetyStockQty" Operator="DataTypeCheck" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:RequiredFieldValidator ID="rfvSafetyStock" runat="server" ControlToValidate="txtSafetyStockQty" Text="*" ValidationGroup="Location" />
            </td></tr>
            <tr id="trInventoryLevels7" runat="server"><td></td><td>
                <asp:TextBox ID="txtTotalLeadTime" runat="server" Text="0" /><asp:HiddenField ID="hdnTotalLeadTime" runat="server" />
                <asp:CompareValidator ID="cmvTotalLeadTime" runat="server" ControlToValidate="txtTotalLeadTime" Operator="DataTypeCheck" Type="Double" Text="*" ValidationGroup="Location" />
                <asp:RequiredFieldValidator ID="rfvTotalLeadTime" runat="server" ControlToValidate="txtTotalLeadTime" Text="*" ValidationGroup="Location" />
                <asp:TextBox ID="txtMinimumTime" runat="server" Text="0" /><asp:Label ID="lblMinimumTime" runat="server" /><asp:HiddenField ID="hdnMinimumTime" runat="server" />
                <asp:TextBox ID="txtMinimumQty" runat="server" Text="0" /><asp:Label ID="lblMinimumQty" runat="server" />
                <asp:CompareValidator ID="cmvMinimumQuantity" runat="server" ControlToValidate="txtMinimumQty" ControlToCompare="txtMaximumQty" Operator="LessThanEqual" Type="Double" Text="*" ValidationGroup="Location" />
            </td></tr>
            <tr id="trInventoryLevels8" runat="server"><td></td><td>
                <asp:TextBox ID="txtMaximumTime" runat="server" Text="0" /><asp:Label ID="lblMaximumTime" runat="server" /><asp:HiddenField ID="hdnMaximumTime" runat="server" />
                <asp:TextBox ID="txtMaximumQty" runat="server" Text="0" /><asp:Label ID="lblMaximumQty" runat="server" />
                <asp:CompareValidator ID="cmvMaximumQuantity" runat="server" ControlToValidate="txtMaximumQty" Operator="DataTypeCheck" Type="Double" Text="*" ValidationGroup="Location" />
            </td></tr>
            <tr><td></td><td>
                <asp:Button ID="btnApplyDestination" runat="server" Text="OK" OnClick="btnApplyDestination_Click" ValidationGroup="Location" />
                <asp:Button ID="btnCancelDestination" runat="server" Text="X" OnClick="btnCancelDestination_Click" CausesValidation="false" />
            </td></tr>
        </table>
        </ContentTemplate></asp:UpdatePanel>
    </div>
    <asp:HiddenField ID="hdnParentIndex" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnLocationIndex" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdRelMaxMinConfigLocation" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnHoursPerDay" runat="server" Value="24" />
    <asp:HiddenField ID="hdnOriginalCycleTimeHours" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" style="display: none" />
<script type="text/javascript">
function maxMinControl(id) { return document.querySelector('[id$="' + id + '"]'); }
function maxMinHoursPerDay(is24) { var h = parseFloat(maxMinControl('hdnHoursPerDay').value); return is24 || !(h > 0) ? 24 : h; }
function maxMinInHours() { return maxMinControl('rdbLeadTimeHours').checked; }
function CollapseHeader() { maxMinControl('udpHeader').style.display = 'none'; }
function changeTimeValue(hdnId, value) {
    var v = parseFloat(value) || 0;
    document.getElementById(hdnId).value = (maxMinInHours() ? v / maxMinHoursPerDay(false) : v).toFixed(3);
}
function changeTimeValue24(hdnId, value) {
    var v = parseFloat(value) || 0;
    document.getElementById(hdnId).value = (maxMinInHours() ? v / maxMinHoursPerDay(true) : v).toFixed(3);
}
function changeQtyTimeValue(hdnId, value) {
    var v = parseFloat(value) || 0;
    document.getElementById(hdnId).value = (maxMinInHours() ? v * maxMinHoursPerDay(false) : v).toFixed(3);
}
function timeToQuantity(time) { return ((parseFloat(time) || 0) * (parseFloat(maxMinControl('txtAverageConsumption').value) || 0)).toFixed(3); }
function quantityToTime(qty) {
    var avg = parseFloat(maxMinControl('txtAverageConsumption').value) || 0;
    return (avg > 0 ? (parseFloat(qty) || 0) / avg : 0).toFixed(3);
}
function maxMinValidatorEnable(v, on) { if (typeof ValidatorEnable == 'function') ValidatorEnable(v, on); else if (v) v._enabled = on; }
function switchValidatorSafetyQuantity() {
    var byQty = maxMinControl('txtSafetyStockQty').style.display != 'none';
    maxMinValidatorEnable(maxMinControl('CompareValidatorStockSafety'), byQty);
    maxMinValidatorEnable(maxMinControl('CompareValidatorStockSafetyTime'), !byQty);
}
</script>
</asp:Content>
