<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Pag_AddWWithdrawal" %>
<%@ Register TagPrefix="uc" TagName="MerchandiseRequestNotificationWindow" Src="~/WEB/UserControls/MerchandiseRequestNotificationWindow.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackTimeZoneControl" Src="~/WEB/UserControls/SupplyTrackTimeZoneControl.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<%-- Pag_AddWWithdrawal (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:MerchandiseRequestNotificationWindow ID="stwMerchandiseRequest" runat="server" />
    <dramwind:Window ID="wdwApply" runat="server" />
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblBLL" runat="server" />
    <asp:RadioButton ID="rdbMissingMaterial" runat="server" GroupName="Material" AutoPostBack="true" OnCheckedChanged="rdbMissingMaterial_Click" />
    <asp:RadioButton ID="rdbFullMaterial" runat="server" GroupName="Material" AutoPostBack="true" OnCheckedChanged="rdbFullMaterial_Click" />
    <asp:Label ID="lblAmountRequired" runat="server" />
    <asp:Label ID="lblAmountRequiredData" runat="server" />
    <asp:Label ID="lblAmountShipped" runat="server" />
    <asp:Label ID="lblAmountShippedDataM" runat="server" />
    <asp:Label ID="lblAmountShippedDataF" runat="server" />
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
    <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinue_Click" />
    <input type="button" id="btnCancel" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    <asp:UpdatePanel ID="udpWWithdrawal" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:HiddenField ID="idWWithdrawal" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <input type="button" id="btnPrint" value="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" />
    <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnSendNotification_Click" />
    <asp:Button ID="btnEventManagement" Text="<%$ Resources:SupplyTrack, EventManagement %>" runat="server" />
    <asp:Label ID="lblEntity" runat="server" />
    <asp:Label ID="lblEntityData" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lblCompanyNameData" runat="server" />
    <asp:Label ID="lblLocationNumber" runat="server" />
    <asp:TextBox ID="txtLocationNumber" runat="server" />
    <asp:HiddenField ID="hdnLocationNumber" runat="server" />
    <asp:Button ID="btnLocationNumber" Text="<%$ Resources:SupplyTrack, LocationNumber %>" runat="server" OnClick="btnLocationNumber_Click" ValidationGroup="Location" />
    <input type="button" id="btnSearchLocationNumber" value="<%$ Resources:SupplyTrack, SearchLocationNumber %>" runat="server" onclick="OpenWindowSearchLocationNumber()" />
    <asp:RequiredFieldValidator ID="rfvLocationNumber" runat="server" ControlToValidate="txtLocationNumber" ValidationGroup="Location" Text="*" />
    <asp:RequiredFieldValidator ID="rfvLocation" runat="server" ControlToValidate="txtLocationNumber" Text="*" />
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
    <asp:Label ID="lblWWithdrawalNumber" runat="server" />
    <asp:TextBox ID="txtWWithdrawalNumber" runat="server" />
    <asp:RequiredFieldValidator ID="rfvWWithdrawalNumber" runat="server" ControlToValidate="txtWWithdrawalNumber" Text="*" />
    <asp:RegularExpressionValidator ID="revWWithdrawalNumber" runat="server" ControlToValidate="txtWWithdrawalNumber" ValidationExpression=".*" Text="*" />
    <uc:SupplyTrackTimeZoneControl ID="stTimeZoneControl" runat="server" />
    <asp:Label ID="lblCostCenter" runat="server" />
    <webc:DropDownListEx ID="ddlCostCenter" runat="server" />
    <asp:Button ID="btnValidateCostCenter" Text="<%$ Resources:SupplyTrack, ValidateCostCenter %>" runat="server" OnClick="btnValidateCostCenter_Click" CausesValidation="false" />
    <input type="button" id="btnSearchCostCenter" value="<%$ Resources:SupplyTrack, SearchCostCenter %>" runat="server" onclick="OpenWindowCostCenter()" />
    <asp:Label ID="lblCreatedBy" runat="server" />
    <asp:Label ID="lblCreatedByData" runat="server" />
    <asp:Label ID="lblStatus" runat="server" />
    <asp:Label ID="lblComments" runat="server" />
    <asp:TextBox ID="txtComments" runat="server" />
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <input type="button" id="btnAddMerchandiseWarehouse" value="<%$ Resources:SupplyTrack, AddMerchandiseFromWarehouse %>" runat="server" />
    <div id="div1" runat="server"></div>
    <asp:Label ID="lblDetails" runat="server" />
    <table id="SecondTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdDetailsGroup" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdDetailsGroup_RowDataBound" OnDataBound="grdDetailsGroup_DataBound" OnPreRender="grdDetailsGroup_PreRender">
      <Columns>
        <asp:BoundField DataField="IdPackinglist" />
        <asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
        <asp:TemplateField><ItemTemplate><asp:GridView ID="grdDetails" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstWWithdrawalDetails") %>' OnRowDataBound="grdDetails_RowDataBound"><Columns><asp:BoundField Visible="false" DataField="IdWWithdrawalDetail" /><asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" /><asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, PartModelDescription %>" /><asp:BoundField DataField="SupplierCustomer" HeaderText="<%$ Resources:SupplyTrack, SupplierCustomer %>" /><asp:TemplateField><ItemTemplate><asp:Label ID="lblRequiredQuantity" runat="server" Text='<%# Eval("RequiredQuantity") %>' /><asp:TextBox ID="txtRequiredQuantity" runat="server" Text='<%# Eval("RequiredQuantity") %>' Visible="false" /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="ShippedQuantity" HeaderText="<%$ Resources:SupplyTrack, ShippedQuantity %>" /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PendingQuantity %>"><ItemTemplate><asp:Label ID="lblPendingQuantity" runat="server" Text='<%# Eval("PendingQuantity") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkDelete" runat="server" /><asp:Button ID="btnSeeDetails" Text="<%$ Resources:SupplyTrack, SeeDetails %>" runat="server" /><asp:Label ID="lblContentComments" runat="server" /><asp:Label ID="lblComments" runat="server" /><asp:Button ID="btnComments" Text="<%$ Resources:SupplyTrack, Comments %>" runat="server" /><asp:Panel ID="pnlComments" runat="server" /><asp:Label ID="lblPendingQuantity" runat="server" /><asp:GridView ID="grdDelete" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstWWithdrawalDetails") %>'><Columns><asp:BoundField Visible="false" DataField="IdWWithdrawalDetail" /><asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkDelete" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField><ItemTemplate><asp:GridView ID="grdSeeComments" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSeeComments_RowDataBound"><Columns><asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:GridView ID="grdSee" runat="server" AutoGenerateColumns="false"><Columns><asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField></Columns></asp:GridView><asp:GridView ID="grdEditar" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstWWithdrawalDetails") %>' OnRowDataBound="grdEditar_RowDataBound"><Columns><asp:BoundField Visible="false" DataField="IdWWithdrawalDetail" /><asp:TemplateField><ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" OnClick="btnEdit_Click" CausesValidation="false" /><asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" CommandArgument='<%# Eval("IdWWithdrawalDetail") %>' OnClick="btnApplyDetails_Click" CausesValidation="false" /><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelEdit_Click" CausesValidation="false" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnDeleteDetail" Text="<%$ Resources:SupplyTrack, DeleteDetail %>" runat="server" OnClick="btnDeleteDetail_Click" />
    <asp:Button ID="btnDeleteWWithdrawal" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDeleteWWithdrawal_Click" />
    <asp:Button ID="btnCloseWWithdrawal" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClick="btnCloseWWithdrawal_Click" />
    <asp:Button ID="btnApplyDetails" Text="<%$ Resources:SupplyTrack, ApplyDetails %>" runat="server" OnClick="btnApplyDetails_Click" />
    <asp:Button ID="btnCancelDetail" Text="<%$ Resources:SupplyTrack, CancelDetail %>" runat="server" OnClick="btnCancelDetail_Click" />
    <asp:Button ID="btnAddMerchandise" Text="<%$ Resources:SupplyTrack, AddMerchandise %>" runat="server" OnClick="btnAddMerchandise_Click" />
    <asp:HiddenField ID="hdnIdWWithdrawal" runat="server" />
    <asp:HiddenField ID="hdnStatus" runat="server" />
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:Panel ID="Temp" runat="server" />
</asp:Content>
