<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/WEB/Masters/pop_MasterDefault.Master" Inherits="SupplyTrack.WEB.Forms.Pop_ManufacturingTime" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- pop_ManufacturingTime (module 23, ?IdPP=..&Tipo=.. from PartesProveedor): the manufacturing time of a supplier's part at
     its locations (cycle time and shifts, or pieces per day), required stock, work days and dates. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <asp:UpdatePanel ID="udpManufacturingTime" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:RadioButtonList ID="rdblManufacturingTime" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rdblManufacturingTime_SelectedIndexChanged"><asp:ListItem Value="C" Selected="True" Text="<%$ Resources:SupplyTrack, Calculated %>" /><asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, Specified %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <uc:SupplyTrackSearchLocation ID="searchLocation" runat="server" />
    <asp:CustomValidator ID="cvLocation" runat="server" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /> <asp:TextBox ID="txtInitialDate" runat="server" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" Text="*" />
    <asp:RequiredFieldValidator ID="rfvInitialDate" runat="server" ControlToValidate="txtInitialDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFinalDate" runat="server" />
    <dramcale:Calendar ID="calFinalDate" runat="server" DatePickerMode="true" TextBoxId="txtFinalDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeFinalDate" runat="server" TargetControlID="txtFinalDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFinalDate" runat="server" ControlExtender="meeFinalDate" ControlToValidate="txtFinalDate" Text="*" />
    <div id="divCalculate" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CycleTime %>" /> <asp:TextBox ID="txtCycleTime" runat="server" />
    <asp:RegularExpressionValidator ID="revCycleTime" runat="server" ControlToValidate="txtCycleTime" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <asp:CustomValidator ID="custCycleTime" runat="server" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitOfMeasure %>" /> <asp:DropDownList ID="ddlCycleTimeUM" runat="server"><asp:ListItem Value="-1" Text="(---)" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Days %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Hours %>" /></asp:DropDownList>
    <asp:CustomValidator ID="custCycleTimeUM" runat="server" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HoursPerShift %>" /> <asp:TextBox ID="txtHoursShift" runat="server" />
    <asp:RegularExpressionValidator ID="revHoursShift" runat="server" ControlToValidate="txtHoursShift" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <asp:CustomValidator ID="cvHoursShift" runat="server" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShiftsPerDay %>" /> <asp:TextBox ID="txtShiftsDay" runat="server" />
    <asp:RegularExpressionValidator ID="revShiftsDay" runat="server" ControlToValidate="txtShiftsDay" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <asp:CustomValidator ID="cvShiftsDay" runat="server" Text="*" />
    </div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalCycleTime %>" /> <asp:TextBox ID="txtCicleTimeTotal" runat="server" />
    <asp:RegularExpressionValidator ID="revCicleTimeTotal" runat="server" ControlToValidate="txtCicleTimeTotal" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <asp:CustomValidator ID="cvCicleTimeTotal" runat="server" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RequiredStock %>" /> <asp:TextBox ID="txtRequiredStock" runat="server" />
    <asp:RegularExpressionValidator ID="revRequiredStock" runat="server" ControlToValidate="txtRequiredStock" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <asp:RequiredFieldValidator ID="rfvRequiredStock" runat="server" ControlToValidate="txtRequiredStock" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorkDays %>" /> <asp:CheckBoxList ID="cklWorkDays" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Sunday %>" /><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Monday %>" /><asp:ListItem Value="2" Selected="True" Text="<%$ Resources:SupplyTrack, Tuesday %>" /><asp:ListItem Value="3" Selected="True" Text="<%$ Resources:SupplyTrack, Wednesday %>" /><asp:ListItem Value="4" Selected="True" Text="<%$ Resources:SupplyTrack, Thursday %>" /><asp:ListItem Value="5" Selected="True" Text="<%$ Resources:SupplyTrack, Friday %>" /><asp:ListItem Value="6" Text="<%$ Resources:SupplyTrack, Saturday %>" /></asp:CheckBoxList>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:HiddenField ID="hdnIdRelPartModelSupplierCustomer" runat="server" Value="-1" />
    <asp:GridView ID="grdMT" runat="server" AutoGenerateColumns="false" OnRowDeleting="grdMT_RowDeleting" OnRowCommand="grdMT_RowCommand">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdRelPartModelSupplierCustomerLocation" runat="server" Text='<%# Eval("IdRelPartModelSupplierCustomerLocation") %>' /></ItemTemplate></asp:TemplateField>
            <asp:ButtonField HeaderText="<%$ Resources:SupplyTrack, Location %>" CommandName="Select" DataTextField="LocationDescription" CausesValidation="false" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, PiecesPerDay %>" DataField="PiecesPerDay" />
            <asp:BoundField DataField="RequiredStock" HeaderText="<%$ Resources:SupplyTrack, RequiredStock %>" />
            <asp:BoundField DataField="InitialDate" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="FinalDate" HeaderText="<%$ Resources:SupplyTrack, FinalDate %>" DataFormatString="{0:d}" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
        </Columns>
    </asp:GridView>
    <asp:Panel ID="pnlPopup" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    </asp:Content>
