<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddRelease" %>
<%@ Register TagPrefix="uc" TagName="ManualException" Src="~/WEB/UserControls/ManualException.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchOrder" Src="~/WEB/UserControls/SupplyTrackSearchOrder.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchOrderItem" Src="~/WEB/UserControls/SupplyTrackSearchOrderItem.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackTimeZoneControl" Src="~/WEB/UserControls/SupplyTrackTimeZoneControl.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<%-- Pag_AddRelease (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchLocation ID="slSupplier" runat="server" OnValidated="slSupplier_Validated" OnCleared="slSupplier_Cleared" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customer %>" /> <uc:SupplyTrackSearchLocation ID="slCustomer" runat="server" OnValidated="slCustomer_Validated" OnCleared="slCustomer_Cleared" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginLocation %>" /> <uc:SupplyTrackSearchLocation ID="slOriginLocation" runat="server" OnValidated="slOriginLocation_Validated" OnCleared="slOriginLocation_Cleared" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationLocation %>" /> <uc:SupplyTrackSearchLocation ID="slDestinationLocation" runat="server" OnValidated="slDestinationLocation_Validated" OnCleared="slDestinationLocation_Cleared" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <uc:SupplyTrackSearchOrder ID="soOrder" runat="server" OnValidated="soOrder_Validated" OnCleared="soOrder_Cleared" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderItem %>" /> <uc:SupplyTrackSearchOrderItem ID="soiOrderItem" runat="server" OnValidated="soiOrderItem_Validated" OnCleared="soiOrderItem_Cleared" />
    <uc:ManualException ID="exception" runat="server" />
    <dramwind:Window ID="wdwInvalidDates" runat="server">
        <asp:UpdatePanel ID="udpDates" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:GridView ID="grdDates" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="ConfirmedDate" DataFormatString="{0:d}" HeaderText="<%$ Resources:SupplyTrack, ConfirmedDate %>" /><asp:BoundField DataField="FinalConfirmedDate" DataFormatString="{0:d}" HeaderText="<%$ Resources:SupplyTrack, FinalConfirmedDate %>" /><asp:BoundField DataField="ConfirmedQuantity" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, ConfirmedQuantity %>" /></Columns></asp:GridView>
        <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinue_Click" />
        </ContentTemplate></asp:UpdatePanel>
    </dramwind:Window>
    <dramwind:Window ID="wdwInvalidFinalDates" runat="server">
        <asp:UpdatePanel ID="UpdatePanel3" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:GridView ID="grdDatesFinal" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="ConfirmedDate" DataFormatString="{0:d}" HeaderText="<%$ Resources:SupplyTrack, ConfirmedDate %>" /><asp:BoundField DataField="FinalConfirmedDate" DataFormatString="{0:d}" HeaderText="<%$ Resources:SupplyTrack, FinalConfirmedDate %>" /><asp:BoundField DataField="FinalConfirmedQuantity" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, FinalConfirmedQuantity %>" /></Columns></asp:GridView>
        <asp:Button ID="btnContinueFinal" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueFinal_Click" />
        </ContentTemplate></asp:UpdatePanel>
    </dramwind:Window>
    <dramwind:Window ID="wdwSheduleNEvents" runat="server">
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberOfEvents %>" /> <asp:TextBox ID="txtNoEvents" runat="server" />
        <asp:RequiredFieldValidator ID="rfvNoEvents" runat="server" ControlToValidate="txtNoEvents" ValidationGroup="schedule" Text="*" />
        <asp:CompareValidator ID="cmpNoEvents" runat="server" ControlToValidate="txtNoEvents" Operator="DataTypeCheck" Type="Integer" ValidationGroup="schedule" Text="*" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Time %>" /> <asp:TextBox ID="txtTime" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TimeUnit %>" /> <asp:DropDownList ID="ddlTimeUnit" runat="server" />
        <asp:RequiredFieldValidator ID="rfvTime" runat="server" ControlToValidate="txtTime" ValidationGroup="schedule" Text="*" />
        <asp:CompareValidator ID="cmpTime" runat="server" ControlToValidate="txtTime" Operator="DataTypeCheck" Type="Double" ValidationGroup="schedule" Text="*" />
        <asp:CompareValidator ID="cvTimeUnit" runat="server" ControlToValidate="ddlTimeUnit" Operator="NotEqual" ValueToCompare="-1" ValidationGroup="schedule" Text="*" />
        <asp:Button ID="btnCreateSchedule" Text="<%$ Resources:SupplyTrack, CreateSchedule %>" runat="server" OnClick="btnCreateSchedule_Click" ValidationGroup="schedule" />
    </dramwind:Window>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpReleaseToolBar" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="h1Title" runat="server"></div>
    <input type="button" id="btnNew" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="btnSearch" value="<%$ Resources:SupplyTrack, Search %>" runat="server" />
    <input type="button" id="btnPrint" value="<%$ Resources:SupplyTrack, Print %>" runat="server" />
    <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnSendNotification_Click" />
    <input type="button" id="btnPreviousRelease" value="<%$ Resources:SupplyTrack, PreviousRelease %>" runat="server" />
    <input type="button" id="btnNextRelease" value="<%$ Resources:SupplyTrack, NextRelease %>" runat="server" />
    <asp:Button ID="btnGenerateNewRelease" Text="<%$ Resources:SupplyTrack, GenerateNewRelease %>" runat="server" OnClick="btnGenerateNewRelease_Click" />
    <input type="button" id="btnViewOrder" value="<%$ Resources:SupplyTrack, ViewOrder %>" runat="server" />
    <asp:Button ID="btnReleaseCharts" Text="<%$ Resources:SupplyTrack, ReleaseCharts %>" runat="server" />
    <asp:Button ID="btnEventManagement" Text="<%$ Resources:SupplyTrack, EventManagement %>" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <%-- UNKNOWN TYPE UserControls.ManualException exception --%>
    <asp:UpdatePanel ID="udpSummary" runat="server" UpdateMode="Conditional" OnLoad="udpSummary_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblSummaryNumber" runat="server" />
    <asp:Label ID="lblSummarySupplier" runat="server" />
    <asp:Label ID="lblSummaryCustomer" runat="server" />
    <asp:Label ID="lblSummaryOrigin" runat="server" />
    <asp:Label ID="lblSummaryDestination" runat="server" />
    <asp:Label ID="lblSummaryOrder" runat="server" />
    <asp:Label ID="lblSummaryPartText" runat="server" />
    <asp:Label ID="lblSummaryPart" runat="server" />
    <asp:Label ID="lblSummarySupplierPartNumber" runat="server" />
    <asp:Label ID="lblSummaryInitialAccumulated" runat="server" />
    <asp:Label ID="lblSummaryFinalAccumulated" runat="server" />
    <table><tr><td id="tdSummaryQuantityToShipText" runat="server"></td></tr></table>
    <table><tr><td id="tdSummaryQuantityToShip" runat="server"></td></tr></table>
    <asp:Label ID="lblSummaryQuantityToShip" runat="server" />
    <table><tr><td id="tdSummaryShippedQuantityText" runat="server"></td></tr></table>
    <table><tr><td id="tdSummaryShippedQuantity" runat="server"></td></tr></table>
    <asp:Label ID="lblSummaryShippedQuantity" runat="server" />
    <table><tr><td id="tdSummaryOvershipmentText" runat="server"></td></tr></table>
    <table><tr><td id="tdSummaryOvershipment" runat="server"></td></tr></table>
    <asp:Label ID="lblSummaryOvershipment" runat="server" />
    <table><tr><td id="tdSummaryUndershipmentText" runat="server"></td></tr></table>
    <table><tr><td id="tdSummaryUndershipment" runat="server"></td></tr></table>
    <asp:Label ID="lblSummaryUndershipment" runat="server" />
    <asp:Label ID="lblSummaryERPTransfer" runat="server" />
    <asp:UpdatePanel ID="udpReleaseHeader" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtReleaseNumber" runat="server" />
    <asp:RegularExpressionValidator ID="revReleaseNumber" runat="server" ControlToValidate="txtReleaseNumber" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblDate" runat="server" />
    <asp:TextBox ID="txtERPTransferNumber" runat="server" />
    <asp:UpdatePanel ID="udpMaxDate" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxDate %>" /> <asp:TextBox ID="txtMaxDate" runat="server" />
    <dramcale:Calendar ID="calMaxDate" runat="server" DatePickerMode="true" TextBoxId="txtMaxDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:Image ID="imgMaxDateWarning" runat="server" />
    <ajaxToolkit:MaskedEditExtender ID="meeMaxDate" runat="server" TargetControlID="txtMaxDate" Mask="99/99/9999" MaskType="Date" />
    <ajaxToolkit:MaskedEditValidator ID="mevMaxDate" runat="server" ControlExtender="meeMaxDate" ControlToValidate="txtMaxDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ERPTransferDate %>" /> <asp:TextBox ID="txtERPTransferDate" runat="server" />
    <dramcale:Calendar ID="CalendarFrom" runat="server" DatePickerMode="true" TextBoxId="txtERPTransferDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajaxToolkit:MaskedEditExtender ID="meeOrderDate" runat="server" TargetControlID="txtERPTransferDate" Mask="99/99/9999" MaskType="Date" />
    <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidatorOrderDate" runat="server" ControlExtender="meeOrderDate" ControlToValidate="txtERPTransferDate" Text="*" />
    <asp:CompareValidator ID="compFechaOrdenInicial" runat="server" ControlToValidate="txtERPTransferDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ERPTransferHour %>" /> <asp:TextBox ID="txtERPTransferHour" runat="server" />
    <ajaxToolkit:MaskedEditExtender ID="maskTime" runat="server" TargetControlID="txtERPTransferHour" Mask="99:99" MaskType="Time" />
    <asp:RegularExpressionValidator ID="regexpHour" runat="server" ControlToValidate="txtERPTransferHour" ValidationExpression=".*" Text="*" />
    <asp:UpdatePanel ID="udpDeliveryDate" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblDeliveryDate" runat="server" />
    <asp:UpdatePanel ID="udpSupplierLocation" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <%-- UNKNOWN TYPE UserControls.SupplyTrackSearchLocation slSupplier --%>
    <asp:CompareValidator ID="cmvSupplier" runat="server" ControlToValidate="ddlCarrier" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:UpdatePanel ID="udpCustomerLocation" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <%-- UNKNOWN TYPE UserControls.SupplyTrackSearchLocation slCustomer --%>
    <asp:CompareValidator ID="cmvCustomer" runat="server" ControlToValidate="txtTime" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:CheckBox ID="ckbSameAsSupplier" runat="server" AutoPostBack="true" OnCheckedChanged="ckbSameAsSupplier_CheckedChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SameAsCustomer %>" /> <asp:CheckBox ID="ckbSameAsCustomer" runat="server" AutoPostBack="true" OnCheckedChanged="ckbSameAsCustomer_CheckedChanged" />
    <asp:UpdatePanel ID="udpOriginLocation" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <%-- UNKNOWN TYPE UserControls.SupplyTrackSearchLocation slOriginLocation --%>
    <asp:CompareValidator ID="cmvOrigin" runat="server" ControlToValidate="slOriginLocation$hdnObjectId" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:UpdatePanel ID="udpDestinationLocation" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <%-- UNKNOWN TYPE UserControls.SupplyTrackSearchLocation slDestinationLocation --%>
    <asp:CompareValidator ID="cmvDestinationLocation" runat="server" ControlToValidate="slDestinationLocation$hdnObjectId" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Image ID="imgDestinationWarning" runat="server" />
    <asp:UpdatePanel ID="udpOrder" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <%-- UNKNOWN TYPE UserControls.SupplyTrackSearchOrder soOrder --%>
    <asp:CompareValidator ID="cmvOrder" runat="server" ControlToValidate="soOrder$hdnObjectId" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:UpdatePanel ID="udpOrderItem" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <%-- UNKNOWN TYPE UserControls.SupplyTrackSearchOrderItem soiOrderItem --%>
    <asp:CompareValidator ID="cmvOrderItem" runat="server" ControlToValidate="soiOrderItem$hdnObjectId" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:UpdatePanel ID="udpInitialAccumulated" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblInitialAccumulated" runat="server" />
    <asp:Image ID="imgWarningAccumulated" runat="server" />
    <asp:UpdatePanel ID="udpTotalQuantity" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTotalQuantity" runat="server" />
    <asp:UpdatePanel ID="udpAccumulatedFinal" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblFinalAccumulated" runat="server" />
    <table><tr id="trQuantityToShip" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="udpQuantityToInvoice" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblQuantityToShip" runat="server" />
    <asp:UpdatePanel ID="udpInvoicedQuantity" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblShippedQuantity" runat="server" />
    <table><tr id="trOvershipment" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="udpOvershipment" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblOvershipment" runat="server" />
    <asp:UpdatePanel ID="udpUndershipment" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblUndershipment" runat="server" />
    <table><tr id="tr1" runat="server"><td></td></tr></table>
    <asp:Label ID="lblRemarks" runat="server" />
    <asp:UpdatePanel ID="udpErrors" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrors" runat="server" />
    <input type="hidden" id="hdnIdLoad" runat="server" />
    <asp:UpdatePanel ID="udpAddEventControls" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblAddEventControls" runat="server"><tr><td>
        <uc:SupplyTrackTimeZoneControl ID="tzcDate" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ScheduledQuantity %>" /> <asp:TextBox ID="txtScheduledQuantity" runat="server" />
        <asp:RequiredFieldValidator ID="rfvScheduledQuantity" runat="server" ControlToValidate="txtScheduledQuantity" ValidationGroup="quantity" Text="*" />
        <asp:CompareValidator ID="cmvScheduledQuantity" runat="server" ControlToValidate="txtScheduledQuantity" Operator="DataTypeCheck" Type="Double" ValidationGroup="quantity" Text="*" />
        <asp:Label ID="lblQuantityPerPackage" runat="server" />
        <asp:UpdatePanel ID="udpChangeConfiguration" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <a id="aViewChangeConfiguration" runat="server"></a>
        <asp:Button ID="btnChangeConfiguration" runat="server" OnClick="btnChangeConfiguration_Click" style="display:none" />
        <asp:Button ID="btnAddScheduledQuantity" Text="<%$ Resources:SupplyTrack, AddScheduledQuantity %>" runat="server" OnClick="btnAddScheduledQuantity_Click" ValidationGroup="quantity" />
        <asp:Button ID="btnAddScheduleNEvents" Text="<%$ Resources:SupplyTrack, ScheduleNEvents %>" runat="server" OnClientClick="wdwSheduleNEvents.Open(); return false;" />
    </td></tr></table>
    <table id="tableLoadLayout" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="udpReleaseEvents" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr id="trFilters" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="udptrFilters" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:DropDownList ID="cmbEventFilterYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbEventFilterYear_Changed" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Month %>" /> <asp:DropDownList ID="cmbEventFilterMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbEventFilterMonth_Changed" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, All %>" /> <asp:CheckBox ID="chkEventFilterAll" runat="server" AutoPostBack="true" OnCheckedChanged="chkEventFilterAll_Changed" />
    <table><tr><td id="cellEventsLeft1" runat="server"></td></tr></table>
    <table><tr><td id="cellEventsCenter1" runat="server"></td></tr></table>
    <table><tr><td id="cellEventsRight1" runat="server"></td></tr></table>
    <asp:Label ID="lblPreviousReleaseNumber" runat="server" />
    <table><tr><td id="cellEventsLeft2" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpGrdFirmEvents" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdFirmEvents" runat="server" DataSource='<%# FirmEvents %>' AutoGenerateColumns="false" DataKeyNames="IdEvent" OnDataBinding="grdFirmEvents_DataBinding" OnRowDataBound="grdFirmEvents_RowDataBound" OnRowDeleting="grdFirmEvents_RowDeleting" OnRowEditing="grdFirmEvents_RowEditing" OnRowCancelingEdit="grdFirmEvents_CancelingEdit" OnRowUpdating="grdFirmEvents_RowUpdating" OnPageIndexChanging="grdFirmEvents_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="Item" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Date %>"><ItemTemplate><asp:Label ID="lblDate" runat="server" Text='<%# Eval("Date") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lblDate" runat="server" Text='<%# Eval("Date") %>' /><uc:SupplyTrackTimeZoneControl ID="stTimeZoneControl" runat="server" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><asp:Label ID="lblQuantity" runat="server" Text='<%# Eval("Quantity", "{0:N3}") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lblQuantity" runat="server" Text='<%# Eval("Quantity", "{0:N3}") %>' /><table id="tblQuantity" runat="server"><tr><td><asp:TextBox ID="txtQuantity" runat="server" Text='<%# Eval("Quantity") %>' /></td></tr></table></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Confirmation %>"><ItemTemplate><asp:HiddenField ID="hdnEditingConfirmation" runat="server" Value="False" /><asp:GridView ID="grdConfirmedValues" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowCommand="grdConfirmedValues_RowCommand" OnRowDataBound="grdConfirmedValues_RowDataBound" OnDataBound="grdConfirmedValues_DataBound">
                    <Columns>
                        <asp:TemplateField><ItemTemplate><asp:Label ID="lblConfirmedDate" runat="server" Text='<%# Eval("Date") %>' />
                            <table id="tblConfirmedDateTime" runat="server" visible="false"><tr><td><asp:TextBox ID="txtConfirmedDate" runat="server" Text='<%# Eval("Date", "{0:d}") %>' /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmedTime %>" /> <asp:TextBox ID="txtConfirmedTime" runat="server" Text='<%# Eval("Date", "{0:HH:mm}") %>' /></td></tr></table></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField><ItemTemplate><asp:Label ID="lblConfirmedQuantity" runat="server" Text='<%# Eval("Quantity", "{0:N3}") %>' />
                            <table id="tblConfirmedQuantity" runat="server" visible="false"><tr><td><asp:TextBox ID="txtConfirmedQuantity" runat="server" Text='<%# Eval("Quantity") %>' /></td></tr></table></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField><ItemTemplate><table id="tblAddConfirmation" runat="server" visible="false"><tr><td><asp:Button ID="btnAddConfirmation" Text="<%$ Resources:SupplyTrack, AddConfirmation %>" runat="server" CommandName="AddConfirmation" CommandArgument="true" CausesValidation="false" /><asp:Button ID="btnDeleteConfirmation" Text="<%$ Resources:SupplyTrack, DeleteConfirmation %>" runat="server" CommandName="DeleteConfirmation" CommandArgument="true" CausesValidation="false" /></td></tr></table></ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, FinalConfirmation %>"><ItemTemplate><asp:HiddenField ID="hdnEditingFinalConfirmation" runat="server" Value="False" /><asp:Label ID="lblDifference" runat="server" />
                <asp:GridView ID="grdFinalConfirmedValues" runat="server" AutoGenerateColumns="false" ShowHeader="false" DataKeyNames="IdReleaseDetail" OnRowDataBound="grdFinalConfirmedValues_RowDataBound" OnDataBound="grdFinalConfirmedValues_DataBound" OnRowCommand="grdFinalConfirmedValues_RowCommand">
                    <Columns>
                        <asp:TemplateField><ItemTemplate><asp:Label ID="lblConfirmedDate" runat="server" Text='<%# Eval("FinalConfirmedDate") %>' /><asp:Label ID="lblTo" runat="server" /><asp:Label ID="lblDockCloseTime" runat="server" Text='<%# Eval("DockCloseTime", "{0:t}") %>' />
                            <table id="tblConfirmedDateTime" runat="server" visible="false"><tr><td><asp:TextBox ID="txtConfirmedDate" runat="server" /><dramcale:Calendar ID="calConfirmedDate" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmedTime %>" /> <asp:TextBox ID="txtConfirmedTime" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DockCloseTime %>" /> <asp:TextBox ID="txtDockCloseTime" runat="server" /></td></tr></table></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField><ItemTemplate><asp:Label ID="lblConfirmedQuantity" runat="server" Text='<%# Eval("FinalConfirmedQuantity", "{0:N3}") %>' />
                            <table id="tblConfirmedQuantity" runat="server" visible="false"><tr><td><asp:TextBox ID="txtConfirmedQuantity" runat="server" /></td></tr></table></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField><ItemTemplate><asp:Label ID="lblStatus" runat="server" /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField><ItemTemplate><asp:Button ID="btnAddConfirmation" Text="<%$ Resources:SupplyTrack, AddConfirmation %>" runat="server" CommandName="AddConfirmation" CommandArgument="true" CausesValidation="false" /><asp:Button ID="btnDeleteConfirmation" Text="<%$ Resources:SupplyTrack, DeleteConfirmation %>" runat="server" CommandName="DeleteConfirmation" CommandArgument="true" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Accumulated" DataFormatString="{0:N3}" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Accumulated %>" />
            <asp:BoundField DataField="Variation" DataFormatString="{0:N3}" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PreviousRelease %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Options %>"><ItemTemplate><asp:Button ID="btnEditFirmEvent" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" CausesValidation="false" /><asp:Button ID="btnDeleteFirmEvent" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate>
                <EditItemTemplate><asp:Button ID="btnUpdateFirmEvent" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelFirmEvent" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Select %>"><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <table><tr><td id="cellEventsCenter2" runat="server"></td></tr></table>
    <table><tr><td id="cellEventsRight2" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpgrdPreviousFirmEvents" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdPreviousFirmEvents" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdPreviousFirmEvents_PageIndexChanging" />
    <table><tr><td id="cellEventsLeft3" runat="server"></td></tr></table>
    <table><tr><td id="cellEventsCenter3" runat="server"></td></tr></table>
    <table><tr><td id="cellEventsRight3" runat="server"></td></tr></table>
    <table><tr><td id="cellEventsLeft4" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpGrdForecastEvents" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdForecastEvents" runat="server" DataSource='<%# ForecastEvents %>' AutoGenerateColumns="false" OnDataBinding="grdForecastEvents_DataBinding" OnRowDataBound="grdForecastEvents_RowDataBound" OnRowDeleting="grdForecastEvents_RowDeleting" OnRowEditing="grdForecastEvents_RowEditing" OnRowCancelingEdit="grdForecastEvents_CancelingEdit" OnRowUpdating="grdForecastEvents_RowUpdating" OnPageIndexChanging="grdForecastEvents_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Date %>"><ItemTemplate><asp:Label ID="lblDate" runat="server" Text='<%# Eval("Date") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lblDate" runat="server" Text='<%# Eval("Date") %>' /><uc:SupplyTrackTimeZoneControl ID="stTimeZoneControl" runat="server" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><asp:Label ID="lblQuantity" runat="server" Text='<%# Eval("Quantity", "{0:N3}") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lblQuantity" runat="server" Text='<%# Eval("Quantity", "{0:N3}") %>' /><table id="tblQuantity" runat="server"><tr><td><asp:TextBox ID="txtQuantity" runat="server" Text='<%# Eval("Quantity") %>' /></td></tr></table></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Confirmation %>"><ItemTemplate><asp:HiddenField ID="hdnEditingConfirmation" runat="server" Value="False" /><asp:GridView ID="grdConfirmedValues" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowCommand="grdConfirmedValues_RowCommand" OnRowDataBound="grdConfirmedValues_RowDataBound" OnDataBound="grdConfirmedValues_DataBound">
                    <Columns>
                        <asp:TemplateField><ItemTemplate><asp:Label ID="lblConfirmedDate" runat="server" Text='<%# Eval("Date") %>' />
                            <table id="tblConfirmedDateTime" runat="server" visible="false"><tr><td><asp:TextBox ID="txtConfirmedDate" runat="server" Text='<%# Eval("Date", "{0:d}") %>' /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmedTime %>" /> <asp:TextBox ID="txtConfirmedTime" runat="server" Text='<%# Eval("Date", "{0:HH:mm}") %>' /></td></tr></table></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField><ItemTemplate><asp:Label ID="lblConfirmedQuantity" runat="server" Text='<%# Eval("Quantity", "{0:N3}") %>' />
                            <table id="tblConfirmedQuantity" runat="server" visible="false"><tr><td><asp:TextBox ID="txtConfirmedQuantity" runat="server" Text='<%# Eval("Quantity") %>' /></td></tr></table></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField><ItemTemplate><table id="tblAddConfirmation" runat="server" visible="false"><tr><td><asp:Button ID="btnAddConfirmation" Text="<%$ Resources:SupplyTrack, AddConfirmation %>" runat="server" CommandName="AddConfirmation" CommandArgument="false" CausesValidation="false" /><asp:Button ID="btnDeleteConfirmation" Text="<%$ Resources:SupplyTrack, DeleteConfirmation %>" runat="server" CommandName="DeleteConfirmation" CommandArgument="false" CausesValidation="false" /></td></tr></table></ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Accumulated" DataFormatString="{0:N3}" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Accumulated %>" />
            <asp:BoundField DataField="Variation" DataFormatString="{0:N3}" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Options %>"><ItemTemplate><asp:Button ID="btnEditForecastEvent" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" CausesValidation="false" /><asp:Button ID="btnDeleteForecastEvent" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate>
                <EditItemTemplate><asp:Button ID="btnUpdateForecastEvent" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancelForecastEvent" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Select %>"><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <table><tr><td id="cellEventsCenter4" runat="server"></td></tr></table>
    <table><tr><td id="cellEventsRight4" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpgrdPreviousForecastEvents" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdPreviousForecastEvents" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdPreviousForecastEvents_PageIndexChanging" />
    <asp:UpdatePanel ID="udpButtons" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <asp:Button ID="btnCloseRelease" Text="<%$ Resources:SupplyTrack, CloseRelease %>" runat="server" />
    <asp:Button ID="btnConfirm" Text="<%$ Resources:SupplyTrack, Confirm %>" runat="server" OnClick="btnConfirm_Click" />
    <input type="button" id="btnAuthorizeReject" value="<%$ Resources:SupplyTrack, AuthorizeReject %>" runat="server" />
    <asp:Button ID="btnFinalConfirm" Text="<%$ Resources:SupplyTrack, FinalConfirmation %>" runat="server" OnClick="btnFinalConfirm_Click" />
    <input type="button" id="btnAuthorizeRejectFinal" value="<%$ Resources:SupplyTrack, FinalAuthorization %>" runat="server" />
    <asp:Button ID="btnCancelShip" Text="<%$ Resources:SupplyTrack, CancelShipment %>" runat="server" OnClick="btnCancelShip_Click" />
    <asp:Label ID="lblCancelShip" runat="server" />
    <asp:Button ID="btnPrePacking" Text="<%$ Resources:SupplyTrack, PrePacking %>" runat="server" />
    <asp:Button ID="BtnUploadFile2" Text="<%$ Resources:SupplyTrack, LoadFile %>" runat="server" OnClientClick="stOpenWindow('Pop_LoadReleaseFromFile.aspx', 600, 400); return false;" />
    <dramflyo:Flyout ID="flyAuthorizeReject" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizeRejectRemarks %>" /> <asp:TextBox ID="txtAuthorizeRejectRemarks" runat="server" />
    <asp:RequiredFieldValidator ID="rfvRejectRemarks" runat="server" ControlToValidate="txtAuthorizeRejectRemarks" ValidationGroup="reject" Text="*" />
    <asp:Button ID="btnAuthorize" Text="<%$ Resources:SupplyTrack, Authorize %>" runat="server" OnCommand="btnAuthorizeReject_Command" CommandName="Authorize" CausesValidation="false" />
    <asp:Button ID="btnReject" Text="<%$ Resources:SupplyTrack, Reject %>" runat="server" OnCommand="btnAuthorizeReject_Command" CommandName="Reject" ValidationGroup="reject" />
    <dramflyo:Flyout ID="flyAuthorizeFinal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalAuthorizationRemarks %>" /> <asp:TextBox ID="txtFinalAuthorizationRemarks" runat="server" />
    <asp:RequiredFieldValidator ID="rfvFinalRejectRemarks" runat="server" ControlToValidate="txtFinalAuthorizationRemarks" ValidationGroup="rejectFinal" Text="*" />
    <asp:Button ID="btnAuthorizeFinal" Text="<%$ Resources:SupplyTrack, Authorize %>" runat="server" OnCommand="btnAuthorizeReject_Command" CommandName="AuthorizeFinal" CausesValidation="false" />
    <asp:Button ID="btnRejectFinal" Text="<%$ Resources:SupplyTrack, Reject %>" runat="server" OnCommand="btnAuthorizeReject_Command" CommandName="RejectFinal" ValidationGroup="rejectFinal" />
    <asp:HiddenField ID="hdnReleaseStatus" runat="server" />
    <input type="hidden" id="HiddenStatusClosed" runat="server" />
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <dramwind:Dialog ID="dlgSelectCarrier" runat="server" />
    <asp:Label ID="lblSelectCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:DropDownList ID="ddlCarrier" runat="server" />
    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtMaxDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:HiddenField ID="hdnIdCarrier" runat="server" />
    <asp:Button ID="btnApplyCarrier" Text="<%$ Resources:SupplyTrack, ApplyCarrier %>" runat="server" OnClick="btnApplyCarrier_Click" />
    <dramwind:Dialog ID="dlgForumCreate" runat="server">
    <asp:UpdatePanel ID="updCriticalForumCreate" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddlCausa" runat="server" />
    <asp:CompareValidator ID="cmvCausa" runat="server" ControlToValidate="ddlCausa" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="DropDownCauseFactor" runat="server" />
    <asp:CompareValidator ID="CmvCauseFactor" runat="server" ControlToValidate="DropDownCauseFactor" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:UpdatePanel ID="UpdForumCreate" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ForumCreate %>" /> <asp:CheckBox ID="chkForumCreate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservations" runat="server" />
    </dramwind:Dialog>
    <asp:Button ID="btnAddForums" Text="<%$ Resources:SupplyTrack, AddForums %>" runat="server" OnClick="btnAddForum_Click" />
    <asp:Label ID="lblMessageCritical" runat="server" />
</asp:Content>
