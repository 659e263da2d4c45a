<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPackageTypeTemplate" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <input type="button" id="btnNew" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="udpData" runat="server" OnLoad="udpData_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblPackageType" runat="server" />
    <asp:RadioButtonList ID="rblPartModel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblPartModel_SelectedIndexChanged"><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, Part %>" Selected="True" /><asp:ListItem Value="M" Text="<%$ Resources:SupplyTrack, Model %>" /></asp:RadioButtonList>
    <uc:SupplyTrackSearchPartModel ID="sePartModel" runat="server" OnValidated="sePartModel_Validated" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, PartNumber %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" Text="*" />
    <asp:RadioButton ID="rdbKilograms" runat="server" />
    <asp:RadioButton ID="rdbPounds" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Language %>" /> <asp:DropDownList ID="ddlLanguage" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WeightKg %>" /> <asp:TextBox ID="txtWeightKg" runat="server" />
    <asp:Label ID="lblWeightKg" runat="server" />
    <asp:TextBox ID="txtWeightLb" runat="server" />
    <asp:Label ID="lblWeightLb" runat="server" />
    <asp:RequiredFieldValidator ID="rfvWeightKg" runat="server" ControlToValidate="txtWeightKg" Text="*" />
    <asp:RequiredFieldValidator ID="rfvWeightLb" runat="server" ControlToValidate="txtWeightLb" Text="*" />
    <asp:RegularExpressionValidator ID="revWeightKg" runat="server" ControlToValidate="txtWeightKg" ValidationExpression=".*" Text="*" />
    <asp:RegularExpressionValidator ID="revWeightLb" runat="server" ControlToValidate="txtWeightLb" ValidationExpression=".*" Text="*" />
    <asp:DropDownList ID="ddlUseType" runat="server" />
    <asp:CompareValidator ID="cmvUseType" runat="server" ControlToValidate="ddlUseType" Operator="DataTypeCheck" Type="String" Text="*" EnableClientScript="false" />
    <asp:RadioButton ID="rdbCm" runat="server" />
    <asp:RadioButton ID="rdbIn" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LengthCm %>" /> <asp:TextBox ID="txtLenghtCm" runat="server" />
    <asp:Label ID="lblLenghtCm" runat="server" />
    <asp:TextBox ID="txtLenghtIn" runat="server" />
    <asp:Label ID="lblLenghtIn" runat="server" />
    <asp:RequiredFieldValidator ID="rfvLenghtCm" runat="server" ControlToValidate="txtLenghtCm" Text="*" />
    <asp:RequiredFieldValidator ID="rfvLenghtIn" runat="server" ControlToValidate="txtLenghtIn" Text="*" />
    <asp:RegularExpressionValidator ID="revLenghtCm" runat="server" ControlToValidate="txtLenghtCm" ValidationExpression=".*" Text="*" />
    <asp:RegularExpressionValidator ID="revLenghtIn" runat="server" ControlToValidate="txtLenghtIn" ValidationExpression=".*" Text="*" />
    <asp:TextBox ID="txtWidthCm" runat="server" />
    <asp:Label ID="lblWidthCm" runat="server" />
    <asp:TextBox ID="txtWidthIn" runat="server" />
    <asp:Label ID="lblWidthIn" runat="server" />
    <asp:RequiredFieldValidator ID="rfvWidthCm" runat="server" ControlToValidate="txtWidthCm" Text="*" />
    <asp:RequiredFieldValidator ID="rfvWidthIn" runat="server" ControlToValidate="txtWidthIn" Text="*" />
    <asp:RegularExpressionValidator ID="revWidthCm" runat="server" ControlToValidate="txtWidthCm" ValidationExpression=".*" Text="*" />
    <asp:RegularExpressionValidator ID="revWidthIn" runat="server" ControlToValidate="txtWidthIn" ValidationExpression=".*" Text="*" />
    <asp:TextBox ID="txtHeightCm" runat="server" />
    <asp:Label ID="lblHeightCm" runat="server" />
    <asp:TextBox ID="txtHeightIn" runat="server" />
    <asp:Label ID="lblHeightIn" runat="server" />
    <asp:RequiredFieldValidator ID="rfvHeightCm" runat="server" ControlToValidate="txtHeightCm" Text="*" />
    <asp:RequiredFieldValidator ID="rfvHeightIn" runat="server" ControlToValidate="txtHeightIn" Text="*" />
    <asp:RegularExpressionValidator ID="revHeightCm" runat="server" ControlToValidate="txtHeightCm" ValidationExpression=".*" Text="*" />
    <asp:RegularExpressionValidator ID="revHeightIn" runat="server" ControlToValidate="txtHeightIn" ValidationExpression=".*" Text="*" />
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="udpErrors" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrors" runat="server" />
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdPackageTypeTemplate" runat="server" AutoGenerateColumns="false" DataKeyNames="IdCatalog" OnSelectedIndexChanged="grdPackageTypeTemplate_SelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundField DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, UseType %>" DataField="UseType" />
            <asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModel %>" />
            <asp:BoundField DataField="Weight" HeaderText="<%$ Resources:SupplyTrack, Weight %>" />
            <asp:BoundField DataField="Lenght" HeaderText="<%$ Resources:SupplyTrack, Length %>" />
            <asp:BoundField DataField="Width" HeaderText="<%$ Resources:SupplyTrack, Width %>" />
            <asp:BoundField DataField="Height" HeaderText="<%$ Resources:SupplyTrack, Height %>" />
        </Columns>
    </asp:GridView>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function Convert(txt, lbl, txtTo, lblTo, unitTo) {
    var factors = { lb: 2.2046, kg: 1 / 2.2046, 'in': 0.3937, cm: 1 / 0.3937 };
    var value = parseFloat(txt.value) || 0;
    lbl.innerHTML = value.toFixed(5);
    txtTo.value = lblTo.innerHTML = (value * factors[unitTo]).toFixed(5);
}
function ChangeWeightUM(unit) {
    var kg = unit == 'kg';
    stShowUnit(kg ? ['txtWeightKg', 'lblWeightLb'] : ['txtWeightLb', 'lblWeightKg'], kg ? ['txtWeightLb', 'lblWeightKg'] : ['txtWeightKg', 'lblWeightLb']);
}
function ChangeLenghtUM(unit) {
    var cm = ['txtLenghtCm', 'txtWidthCm', 'txtHeightCm', 'lblLenghtIn', 'lblWidthIn', 'lblHeightIn'];
    var inches = ['txtLenghtIn', 'txtWidthIn', 'txtHeightIn', 'lblLenghtCm', 'lblWidthCm', 'lblHeightCm'];
    stShowUnit(unit == 'cm' ? cm : inches, unit == 'cm' ? inches : cm);
}
</script>
</asp:Content>
