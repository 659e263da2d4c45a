<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddCustomPrePackage" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpCustomPrePackage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblPrefix" runat="server" />
    <asp:TextBox ID="txtPrefix" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <asp:RadioButtonList ID="rblPartModel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblPartModel_SelectedIndexChanged"><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, Part %>" Selected="True" /><asp:ListItem Value="M" Text="<%$ Resources:SupplyTrack, Model %>" /></asp:RadioButtonList>
    <asp:Label ID="lblStartIn" runat="server" />
    <asp:TextBox ID="txtStartIn" runat="server" />
    <asp:RequiredFieldValidator ID="rfvStartsIn" runat="server" ControlToValidate="txtStartIn" />
    <asp:RegularExpressionValidator ID="revStartsIn" runat="server" ControlToValidate="txtStartIn" ValidationExpression=".*" />
    <uc:SupplyTrackSearchPartModel ID="sePartModel" runat="server" OnValidated="sePartModel_Validated" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, PartNumber %>" />
    <asp:Label ID="lblSKU" runat="server" />
    <asp:TextBox ID="txtSKU" runat="server" />
    <asp:Label ID="lblPackageType" runat="server" />
    <webc:DropDownListEx ID="ddlPackageType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPackageType_SelectedIndexChanged" />
    <asp:Button ID="btnPackage" Text="<%$ Resources:SupplyTrack, Package %>" runat="server" />
    <asp:CompareValidator ID="cvPackageType" runat="server" ControlToValidate="txtPackagekg" Operator="DataTypeCheck" Type="Double" />
    <asp:Label ID="lblUseType" runat="server" />
    <webc:DropDownListEx ID="ddlUseType" runat="server" />
    <asp:Button ID="btnUse" Text="<%$ Resources:SupplyTrack, Use %>" runat="server" />
    <asp:CompareValidator ID="cvUseType" runat="server" ControlToValidate="txtStartIn" Operator="DataTypeCheck" Type="Integer" />
    <asp:Label ID="lblPackageTypeTemplate" runat="server" />
    <webc:DropDownListEx ID="ddlPackageTypeTemplate" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPackageTypeTemplate_SelectedIndexChanged" />
    <asp:Label ID="lblSerialNumber" runat="server" />
    <asp:CheckBox ID="ckbSerialNumber" runat="server" />
    <asp:Label ID="lblMaterialType" runat="server" />
    <webc:DropDownListEx ID="ddlMaterialType" runat="server" />
    <asp:Button ID="btnMaterials" Text="<%$ Resources:SupplyTrack, Materials %>" runat="server" />
    <asp:CompareValidator ID="cvMaterialType" runat="server" ControlToValidate="txtStartIn" Operator="DataTypeCheck" Type="Integer" />
    <asp:Label ID="lblDimentions" runat="server" />
    <asp:Label ID="lblWeight" runat="server" />
    <asp:RadioButton ID="rdbCentimeters" runat="server" />
    <asp:RadioButton ID="rdbInches" runat="server" />
    <asp:RadioButton ID="rdbKilograms" runat="server" />
    <asp:RadioButton ID="rdbPounds" runat="server" />
    <asp:Label ID="lblLength" runat="server" />
    <asp:TextBox ID="txtlenghtcm" runat="server" />
    <asp:Label ID="lbllenghtin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvlenghtcm" runat="server" ControlToValidate="txtlenghtcm" Text="*" />
    <asp:RegularExpressionValidator ID="revlenghtcm" runat="server" ControlToValidate="txtlenghtcm" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lbllenghtcm" runat="server" />
    <asp:TextBox ID="txtlenghtin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvlenghtin" runat="server" ControlToValidate="txtlenghtin" Text="*" />
    <asp:RegularExpressionValidator ID="revlenghtin" runat="server" ControlToValidate="txtlenghtin" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPackage" runat="server" />
    <asp:TextBox ID="txtPackagekg" runat="server" />
    <asp:Label ID="lblPackagelb" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPackagekg" runat="server" ControlToValidate="txtPackagekg" Text="*" />
    <asp:RegularExpressionValidator ID="revPackagekg" runat="server" ControlToValidate="txtPackagekg" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPackagekg" runat="server" />
    <asp:TextBox ID="txtPackagelb" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPackagelb" runat="server" ControlToValidate="txtPackagelb" Text="*" />
    <asp:RegularExpressionValidator ID="revPackagelb" runat="server" ControlToValidate="txtPackagelb" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblWidth" runat="server" />
    <asp:TextBox ID="txtWidhtcm" runat="server" />
    <asp:Label ID="lblWidhtin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvWidhtcm" runat="server" ControlToValidate="txtWidhtcm" Text="*" />
    <asp:RegularExpressionValidator ID="revWidhtcm" runat="server" ControlToValidate="txtWidhtcm" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblWidhtcm" runat="server" />
    <asp:TextBox ID="txtWidhtin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvWidhtin" runat="server" ControlToValidate="txtWidhtin" Text="*" />
    <asp:RegularExpressionValidator ID="revWidhtin" runat="server" ControlToValidate="txtWidhtin" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblHeight" runat="server" />
    <asp:TextBox ID="txtHeightcm" runat="server" />
    <asp:Label ID="lblHeightin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvHeightcm" runat="server" ControlToValidate="txtHeightcm" Text="*" />
    <asp:RegularExpressionValidator ID="revHeightcm" runat="server" ControlToValidate="txtHeightcm" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblHeightcm" runat="server" />
    <asp:TextBox ID="txtHeightin" runat="server" />
    <asp:RequiredFieldValidator ID="rfvHeightin" runat="server" ControlToValidate="txtHeightin" Text="*" />
    <asp:RegularExpressionValidator ID="revHeightin" runat="server" ControlToValidate="txtHeightin" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPackagelessMercancy" runat="server" />
    <table id="PackagelessTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackageMercancy" runat="server" AutoGenerateColumns="false" DataKeyNames="IdSupplier,IdInvoiceDetail,IdReleaseDetail,IdPrePackageDetail">
        <Columns>
            <asp:BoundField DataField="Destiny" HeaderText="<%$ Resources:SupplyTrack, Destination %>" /><asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundField DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" /><asp:BoundField DataField="FinalConfirmedReleaseDate" /><asp:BoundField DataField="PartModel" HeaderText="<%$ Resources:SupplyTrack, PartModel %>" />
            <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundField DataField="NetWeight" HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" /><asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtPackingTemplate" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemplatePackageQuantity %>" /> <asp:TextBox ID="txtPackageQuantityTemplate" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
