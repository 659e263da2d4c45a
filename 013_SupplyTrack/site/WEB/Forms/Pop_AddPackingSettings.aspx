<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPackingSettings" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPackingSettingsData" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <asp:HiddenField ID="level" runat="server" />
    <asp:HiddenField ID="configuration" runat="server" />
    <asp:HiddenField ID="hdnCanAuthorize" runat="server" />
    <asp:HiddenField ID="hdnshowbtnAuthorize" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblPartModel" runat="server" />
    <asp:Label ID="lbl_PartModel" runat="server" />
    <asp:Label ID="lblSupplierCustomer" runat="server" />
    <asp:Label ID="lbl_SupplierCustomer" runat="server" />
    <asp:Panel ID="pnlInfo" runat="server">
    <asp:Label ID="lblConfiguration" runat="server" />
    <asp:Label ID="lbl_Configuration" runat="server" />
    <asp:RadioButtonList ID="rblPartModel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblPartModel_SelectedIndexChanged"><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, Part %>" Selected="True" /><asp:ListItem Value="M" Text="<%$ Resources:SupplyTrack, Model %>" /></asp:RadioButtonList>
    <asp:Label ID="lblSKU" runat="server" />
    <asp:TextBox ID="txtSKU" runat="server" />
    <asp:Label ID="lblLevel" runat="server" />
    <asp:Label ID="lbl_Level" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="sePartModel" runat="server" OnValidated="sePartModel_Validated" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, PartNumber %>" />
    <asp:Label ID="lblSerialNumber" runat="server" />
    <asp:CheckBox ID="ckbSerialNumber" runat="server" />
    <asp:Label ID="lblPrefix" runat="server" />
    <asp:TextBox ID="txtPrefix" runat="server" />
    <asp:Label ID="lblMaterial" runat="server" />
    <webc:DropDownListEx ID="ddlMaterial" runat="server" />
    <asp:Button ID="btnMaterials" Text="<%$ Resources:SupplyTrack, Materials %>" runat="server" OnClientClick="OpenWindowMaterials(); return false;" />
    <asp:CompareValidator ID="cvMaterialType" runat="server" ControlToValidate="txtCapacity" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:Label ID="lblPackageType" runat="server" />
    <webc:DropDownListEx ID="ddlPackageType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPackageType_SelectedIndexChanged" />
    <asp:Button ID="btnPackage" Text="<%$ Resources:SupplyTrack, Package %>" runat="server" OnClientClick="OpenWindowPackaging(); return false;" />
    <asp:CompareValidator ID="cvPackageType" runat="server" ControlToValidate="txtPackagekg" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:Label ID="lblUseType" runat="server" />
    <webc:DropDownListEx ID="ddlUseType" runat="server" />
    <asp:Button ID="btnUse" Text="<%$ Resources:SupplyTrack, Use %>" runat="server" OnClientClick="OpenWindowUse(); return false;" />
    <asp:CompareValidator ID="cvUsetype" runat="server" ControlToValidate="txtEndDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:Label ID="lblPackageTypeTemplate" runat="server" />
    <webc:DropDownListEx ID="ddlPackageTypeTemplate" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPackageTypeTemplate_SelectedIndexChanged" />
    <asp:Label ID="lblCapacity" runat="server" />
    <asp:HiddenField ID="hdnIdUMC" runat="server" />
    <asp:TextBox ID="txtCapacity" runat="server" />
    <asp:Label ID="lblUMC" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCapacity" runat="server" ControlToValidate="txtCapacity" Text="*" />
    <asp:RegularExpressionValidator ID="revCapacity" runat="server" ControlToValidate="txtCapacity" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblDimentions" runat="server" />
    <asp:Label ID="lblWeight" runat="server" />
    <asp:Label ID="lblDimentionalWeight" runat="server" />
    <asp:RadioButton ID="rdbCentimeters" runat="server" />
    <asp:RadioButton ID="rdbInches" runat="server" />
    <asp:RadioButton ID="rdbKilograms" runat="server" />
    <asp:RadioButton ID="rdbPounds" runat="server" />
    <asp:Label ID="lblLenght" runat="server" />
    <asp:TextBox ID="txtlenghtcm" runat="server" />
    <asp:Label ID="lbllenghtin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvlenghtcm" runat="server" ControlToValidate="txtlenghtcm" Text="*" />
    <asp:RegularExpressionValidator ID="revlenghtcm" runat="server" ControlToValidate="txtlenghtcm" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lbllenghtcm" runat="server" />
    <asp:TextBox ID="txtlenghtin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvlenghtin" runat="server" ControlToValidate="txtlenghtin" Text="*" />
    <asp:RegularExpressionValidator ID="revlenghtin" runat="server" ControlToValidate="txtlenghtin" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPreviosPackage" runat="server" />
    <asp:TextBox ID="txtPreviousPackagekg" runat="server" />
    <asp:Label ID="lblPreviousPackagelb" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPreviosPackagekg" runat="server" ControlToValidate="txtPreviousPackagekg" Text="*" />
    <asp:RegularExpressionValidator ID="revPreviosPackagekg" runat="server" ControlToValidate="txtPreviousPackagekg" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPreviousPackagekg" runat="server" />
    <asp:TextBox ID="txtPreviousPackagelb" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPreviosPackagelb" runat="server" ControlToValidate="txtPreviousPackagelb" Text="*" />
    <asp:RegularExpressionValidator ID="revPreviosPackagelb" runat="server" ControlToValidate="txtPreviousPackagelb" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblMaritime" runat="server" />
    <asp:Label ID="lbl_Maritimekg" runat="server" />
    <asp:HiddenField ID="hdnMaritimekg" runat="server" />
    <asp:Label ID="lbl_Maritimelb" runat="server" />
    <asp:HiddenField ID="hdnMaritimelb" runat="server" />
    <asp:Label ID="lblWidht" runat="server" />
    <asp:TextBox ID="txtWidhtcm" runat="server" />
    <asp:Label ID="lblWidhtin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvWidhtcm" runat="server" ControlToValidate="txtWidhtcm" Text="*" />
    <asp:RegularExpressionValidator ID="revWidhtcm" runat="server" ControlToValidate="txtWidhtcm" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblWidhtcm" runat="server" />
    <asp:TextBox ID="txtWidhtin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvWidhtin" runat="server" ControlToValidate="txtWidhtin" Text="*" />
    <asp:RegularExpressionValidator ID="revWidhtin" runat="server" ControlToValidate="txtWidhtin" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblNetWeight" runat="server" />
    <asp:Label ID="lbl_NetWeight" runat="server" />
    <asp:HiddenField ID="hdnNetWeight" runat="server" />
    <asp:Label ID="lbl_NetWeightlb" runat="server" />
    <asp:Label ID="lblTerrestrial" runat="server" />
    <asp:Label ID="lbl_Terrestrialkg" runat="server" />
    <asp:HiddenField ID="hdnTerrestrialkg" runat="server" />
    <asp:Label ID="lbl_Terrestriallb" runat="server" />
    <asp:HiddenField ID="hdnTerrestriallb" runat="server" />
    <asp:Label ID="lblHeight" runat="server" />
    <asp:TextBox ID="txtHeightcm" runat="server" />
    <asp:Label ID="lblHeightin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvHeightcm" runat="server" ControlToValidate="txtHeightcm" Text="*" />
    <asp:RegularExpressionValidator ID="revHeightcm" runat="server" ControlToValidate="txtHeightcm" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblHeightcm" runat="server" />
    <asp:TextBox ID="txtHeightin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvHeightin" runat="server" ControlToValidate="txtHeightin" Text="*" />
    <asp:RegularExpressionValidator ID="revHeightin" runat="server" ControlToValidate="txtHeightin" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPackage" runat="server" />
    <asp:TextBox ID="txtPackagekg" runat="server" />
    <asp:Label ID="lblPackagelb" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPackagekg" runat="server" ControlToValidate="txtPackagekg" Text="*" />
    <asp:RegularExpressionValidator ID="revPackagekg" runat="server" ControlToValidate="txtPackagekg" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPackagekg" runat="server" />
    <asp:TextBox ID="txtPackagelb" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPackagelb" runat="server" ControlToValidate="txtPackagelb" Text="*" />
    <asp:RegularExpressionValidator ID="revPackagelb" runat="server" ControlToValidate="txtPackagelb" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblRailway" runat="server" />
    <asp:Label ID="lbl_Railwaykg" runat="server" />
    <asp:HiddenField ID="hdnRailWaykg" runat="server" />
    <asp:Label ID="lbl_Railwaylb" runat="server" />
    <asp:Label ID="lblGrossWeigth" runat="server" />
    <asp:Label ID="lbl_GrossWeight" runat="server" />
    <asp:HiddenField ID="hdnGrossWeight" runat="server" />
    <asp:Label ID="lbl_GrossWeightlb" runat="server" />
    <asp:Label ID="lblAerial" runat="server" />
    <asp:Label ID="lbl_Aerialkg" runat="server" />
    <asp:HiddenField ID="hdnAerialkg" runat="server" />
    <asp:Label ID="lbl_Aeriallb" runat="server" />
    <asp:HiddenField ID="hdnAeriallb" runat="server" />
    <asp:Label ID="lblValidity" runat="server" />
    <asp:Label ID="lblStartDate" runat="server" />
    <asp:TextBox ID="txtStartDate" runat="server" />
    <dramcale:Calendar ID="dteStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:Label ID="lblStartDateFormat" runat="server" />
    <ajax:MaskedEditExtender ID="meeStartDate" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevStartDate" runat="server" ControlToValidate="txtStartDate" ControlExtender="meeStartDate" Text="*" />
    <asp:Label ID="lblEndDate" runat="server" />
    <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="dteEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:Label ID="lblEndDateFormat" runat="server" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevEndDate" runat="server" ControlToValidate="txtEndDate" ControlExtender="meeEndDate" Text="*" />
    </asp:Panel>
    <asp:Label ID="lblMessage" runat="server" />
    <ajax:ConfirmButtonExtender ID="cbeDelete" runat="server" />
    <asp:Button ID="btnNew" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnAddConfiguration" runat="server" OnClick="btnAddConfiguration_Click" />
    <asp:Button ID="btnActivateConfiguration" Text="<%$ Resources:SupplyTrack, ActivateConfiguration %>" runat="server" OnClick="btnActivateConfiguration_Click" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
    <input type="button" id="btnAuthorize" value="<%$ Resources:SupplyTrack, Authorize %>" runat="server" />
    <dramflyo:Flyout ID="Flyout1" runat="server" />
    <asp:TextBox ID="txtComments" runat="server" />
    <asp:RequiredFieldValidator ID="vldTxtComents" runat="server" ControlToValidate="txtComments" ValidationGroup="Authorize" Text="*" />
    <asp:Button ID="btnAuthorizePackage" Text="<%$ Resources:SupplyTrack, AuthorizePackage %>" runat="server" OnClick="btnAuthorizePackage_Click" ValidationGroup="Authorize" />
    <asp:Button ID="btnRejectPackage" Text="<%$ Resources:SupplyTrack, RejectPackage %>" runat="server" OnClick="btnRejectPackage_Click" ValidationGroup="Authorize" />
    <asp:Panel ID="pnlTrvLocation" runat="server" />
    <asp:Literal ID="ctrlTreeView" runat="server" />
    <asp:HiddenField ID="children" runat="server" />
    <asp:Button ID="btnCatalogs" Text="<%$ Resources:SupplyTrack, Catalogs %>" runat="server" OnClick="btnCatalogs_Click" />
    <asp:Button ID="btnLoadTree" Text="<%$ Resources:SupplyTrack, LoadTree %>" runat="server" OnClick="btnLoadTree_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function ob_OnNodeSelect(id) {
    var li = document.getElementById(id), conf = li.parentNode.parentNode.id == 'root';
    stControl('children').value = conf ? id + ',' + $(li).children('ul').length : id;
    if (!conf) __doPostBack('LoadLevel', id);
}
function TransformarPreviosPackagekg() { stConvert('txtPreviousPackagekg', 2.2046, 'txtPreviousPackagelb', 'lblPreviousPackagelb', 'lblPreviousPackagekg'); CalcularPesoNetoBruto(); }
function TransformarPreviosPackagelb() { stConvert('txtPreviousPackagelb', 1 / 2.2046, 'txtPreviousPackagekg', 'lblPreviousPackagekg', 'lblPreviousPackagelb'); CalcularPesoNetoBruto(); }
function CalcularPesoNetoBruto() {
    var net = (parseFloat(stControl('txtCapacity').value) || 0) * (parseFloat(stControl('txtPreviousPackagekg').value) || 0);
    var gross = net + (parseFloat(stControl('txtPackagekg').value) || 0);
    stControl('hdnNetWeight').value = stControl('lbl_NetWeight').innerHTML = net.toFixed(5);
    stControl('lbl_NetWeightlb').innerHTML = (net * 2.2046).toFixed(5);
    stControl('hdnGrossWeight').value = stControl('lbl_GrossWeight').innerHTML = gross.toFixed(5);
    stControl('lbl_GrossWeightlb').innerHTML = (gross * 2.2046).toFixed(5);
}
</script>
</asp:Content>
