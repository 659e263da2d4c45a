<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddCustomPackage" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpCustomPackage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblPrefix" runat="server" />
    <asp:TextBox ID="txtPrefix" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <asp:RadioButtonList ID="rblPartModel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblPartModel_SelectedIndexChanged"><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, Part %>" Selected="True" /><asp:ListItem Value="M" Text="<%$ Resources:SupplyTrack, Model %>" /></asp:RadioButtonList>
    <asp:Label ID="lblStartIn" runat="server" />
    <asp:TextBox ID="txtStartIn" runat="server" />
    <asp:RequiredFieldValidator ID="rfvStartsIn" runat="server" ControlToValidate="txtStartIn" Text="*" />
    <asp:RegularExpressionValidator ID="revStartsIn" runat="server" ControlToValidate="txtStartIn" ValidationExpression=".*" />
    <uc:SupplyTrackSearchPartModel ID="sePartModel" runat="server" OnValidated="sePartModel_Validated" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, PartNumber %>" />
    <asp:Label ID="lblSKU" runat="server" />
    <asp:TextBox ID="txtSKU" runat="server" />
    <asp:Label ID="lblPackageType" runat="server" />
    <webc:DropDownListEx ID="ddlPackageType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPackageType_SelectedIndexChanged" />
    <asp:Button ID="btnPackage" Text="<%$ Resources:SupplyTrack, Package %>" runat="server" OnClientClick="OpenWindowPackaging(); return false;" />
    <asp:CompareValidator ID="cvPackageType" runat="server" ControlToValidate="txtPackagekg" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:Label ID="lblUseType" runat="server" />
    <webc:DropDownListEx ID="ddlUseType" runat="server" />
    <asp:Button ID="btnUse" Text="<%$ Resources:SupplyTrack, Use %>" runat="server" OnClientClick="OpenWindowUse(); return false;" />
    <asp:CompareValidator ID="cvUseType" runat="server" ControlToValidate="txtStartIn" Operator="DataTypeCheck" Type="Integer" Text="*" />
    <asp:Label ID="lblPackageTypeTemplate" runat="server" />
    <webc:DropDownListEx ID="ddlPackageTypeTemplate" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPackageTypeTemplate_SelectedIndexChanged" />
    <asp:Label ID="lblSerialNumber" runat="server" />
    <asp:CheckBox ID="ckbSerialNumber" runat="server" />
    <asp:Label ID="lblMaterialType" runat="server" />
    <webc:DropDownListEx ID="ddlMaterialType" runat="server" />
    <asp:Button ID="btnMaterials" Text="<%$ Resources:SupplyTrack, Materials %>" runat="server" OnClientClick="OpenWindowMaterials(); return false;" />
    <asp:CompareValidator ID="cvMaterialType" runat="server" ControlToValidate="txtStartIn" Operator="DataTypeCheck" Type="Integer" Text="*" />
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
    <asp:GridView ID="grdPackageMercancy" runat="server" AutoGenerateColumns="false">
        <Columns><asp:BoundField /><asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField /><asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" /><asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, PartModelDescription %>" /><asp:BoundField /><asp:BoundField DataField="QtyWhitoutPackage" /><asp:BoundField />
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdPackingListDetail" runat="server" Text='<%# Eval("IdPackingListDetail") %>' style="display: none" /><asp:TextBox ID="txtPackingTemplate" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemplatePackageQuantity %>" /> <asp:TextBox ID="txtPackageQuantityTemplate" runat="server" /></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <asp:Label ID="lblDefineIdentifier" runat="server" />
    <asp:CheckBox ID="ckbDisaggregate" runat="server" AutoPostBack="true" OnCheckedChanged="ckbDisaggregate_CheckedChanged" />
    <table id="PackageTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackages" runat="server" ClientIDMode="AutoID" AutoGenerateColumns="false" OnRowDataBound="grdPackages_RowDataBound" OnRowCommand="grdPackages_RowCommand">
        <Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblIdBLPackage" runat="server" Text='<%# Eval("IdBLPackage") %>' /></ItemTemplate></asp:TemplateField><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:TemplateField><ItemTemplate><asp:TextBox ID="txtPackingTemp" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackageQuantity %>" /> <asp:TextBox ID="txtPackageQuantityTemp" runat="server" /></ItemTemplate></asp:TemplateField><asp:BoundField /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Number %>"><ItemTemplate><asp:Label ID="lblSee" runat="server" /><asp:Label ID="lblIdentifierSerial" runat="server" Visible="false" /><asp:Button ID="btnIdentifiers" Text="<%$ Resources:SupplyTrack, Identifiers %>" runat="server" Visible="false" /><dramflyo:Flyout ID="FlyoutVer" runat="server" AttachTo="btnIdentifiers"><asp:Button ID="btnFilter" Text="<%$ Resources:SupplyTrack, Filter %>" runat="server" CommandName="FilterIdentifier" CausesValidation="false" /><asp:GridView ID="grdIdentifier" runat="server" AutoGenerateColumns="false" AllowPaging="true" ShowFooter="true" OnRowDataBound="grdIdentifier_RowDataBound" OnPageIndexChanging="grdIdentifier_PageIndexChanging"><Columns><asp:TemplateField><ItemTemplate><%# Eval("Number") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Number %>" /> <asp:TextBox ID="txtNumber" runat="server" /></FooterTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>"><ItemTemplate><%# Eval("SerialNumber") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="txtSerialNumber" runat="server" /></FooterTemplate></asp:TemplateField></Columns></asp:GridView></dramflyo:Flyout></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnCatalogs" Text="<%$ Resources:SupplyTrack, Catalogs %>" runat="server" OnClick="btnCatalogs_Click" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
