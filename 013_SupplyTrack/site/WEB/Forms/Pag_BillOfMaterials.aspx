<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_BillOfMaterials" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramspli" Namespace="DrameTec.Splitter2" Assembly="DrameTec.Splitter2" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackTreeView" Src="~/WEB/UserControls/SupplyTrackTreeView.ascx" %>
<%@ Register TagPrefix="suppcont" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- Pag_BillOfMaterials (module 07): the standard bill of materials of a model: its tree, an element added or changed with its dates and quantities, its substitutes. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <asp:UpdatePanel ID="pnlGeneral" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnImprimir" value="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" />
    <asp:Button ID="btnConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="btnConsultar_Click" CausesValidation="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtModel" runat="server" OnSelect="txtModel_Select" WebServiceType="Modelo" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtDate" runat="server" />
    <dramcale:Calendar ID="CalendarDate" runat="server" DatePickerMode="true" TextBoxId="txtDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="CompareDate" runat="server" ControlToValidate="txtDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditExtender ID="MaskEditDate" runat="server" TargetControlID="txtDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidDate" runat="server" ControlExtender="MaskEditDate" ControlToValidate="txtDate" Text="*" />
    <asp:Label ID="lblDescriptionParent" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <table id="tblControls" runat="server"><tr><td></td></tr></table>
    <dramspli:Splitter ID="splMain" runat="server" />
    <asp:UpdatePanel ID="pnlTreeView" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:SupplyTrackTreeView ID="trvPartModel" runat="server" />
    <asp:UpdatePanel ID="pnlControls" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Material %>" /> <asp:TextBox ID="txtMaterialV" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtMaterial" runat="server" OnSelect="txtMaterial_Select" WebServiceType="PartModel" />
    <asp:HiddenField ID="hdfIdMaterialS" runat="server" />
    <asp:Label ID="lbldescription" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtStartDate" runat="server" />
    <dramcale:Calendar ID="CalendarStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="CompareStartDate" runat="server" ControlToValidate="txtStartDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditExtender ID="MaskEditStartDate" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidStartDate" runat="server" ControlExtender="MaskEditStartDate" ControlToValidate="txtStartDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="CalendarEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="CompareEndDate" runat="server" ControlToValidate="txtEndDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditExtender ID="MaskedEditEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidEndDate" runat="server" ControlExtender="MaskedEditEndDate" ControlToValidate="txtEndDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RequiredQuantity %>" /> <asp:TextBox ID="txtRequiredQty" runat="server" />
    <div id="labelUnidadM1" runat="server"></div>
    <asp:CompareValidator ID="cvRequiredQty" runat="server" ControlToValidate="txtRequiredQty" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:RegularExpressionValidator ID="revRequiredQty" runat="server" ControlToValidate="txtRequiredQty" ValidationExpression="^\d*\.?\d*$" Text="*" />
    <asp:RequiredFieldValidator ID="rfvRequiredQty" runat="server" ControlToValidate="txtRequiredQty" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ScrapQuantity %>" /> <asp:TextBox ID="txtScrapQty" runat="server" />
    <div id="labelUnidadM2" runat="server"></div>
    <asp:RegularExpressionValidator ID="revScrapQty" runat="server" ControlToValidate="txtScrapQty" ValidationExpression="^\d*\.?\d*$" Text="*" />
    <asp:RequiredFieldValidator ID="rfvScrapQty" runat="server" ControlToValidate="txtScrapQty" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WasteQuantity %>" /> <asp:TextBox ID="txtWasteQty" runat="server" />
    <div id="labelUnidadM3" runat="server"></div>
    <asp:RegularExpressionValidator ID="revWasteQty" runat="server" ControlToValidate="txtWasteQty" ValidationExpression="^\d*\.?\d*$" Text="*" />
    <asp:RequiredFieldValidator ID="rfvWasteQty" runat="server" ControlToValidate="txtWasteQty" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalQuantity %>" /> <asp:Label ID="lblTotalQty" runat="server" />
    <div id="labelUnidadM4" runat="server"></div>
    <asp:GridView ID="grdsubStitutes" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdsubStitutes_RowDataBound" OnSelectedIndexChanged="grdsubStitutes_SelectedIndexChanged"><Columns><asp:CommandField ShowSelectButton="true" CausesValidation="false" HeaderText="<%$ Resources:SupplyTrack, Select %>" SelectText="<%$ Resources:SupplyTrack, Select %>" /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Priority %>"><ItemTemplate><asp:HiddenField ID="hdfIdMaterialSubstitute" runat="server" Value='<%# Eval("IdMaterialSubstitute") %>' /><asp:HiddenField ID="hdfIdMaterialStructure" runat="server" Value='<%# Eval("IdMaterialStructure") %>' /><asp:Label ID="lblPriority" runat="server" Text='<%# Eval("Priority") %>' /><input type="button" id="btnEditSubstitute" value="<%$ Resources:SupplyTrack, EditSubstitute %>" runat="server" /><asp:Button ID="btnDeleteSubstitute" Text="<%$ Resources:SupplyTrack, DeleteSubstitute %>" runat="server" OnClick="btnDeleteSubstitute_Click" /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" /><asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundField DataField="RequiredQty" HeaderText="<%$ Resources:SupplyTrack, RequiredQuantity %>" /><asp:BoundField DataField="ScrapQty" HeaderText="<%$ Resources:SupplyTrack, ScrapQuantity %>" /><asp:BoundField DataField="WasteQty" HeaderText="<%$ Resources:SupplyTrack, WasteQuantity %>" /><asp:BoundField DataField="TotalQty" HeaderText="<%$ Resources:SupplyTrack, TotalQuantity %>" /></Columns></asp:GridView>
    <asp:Button ID="btnFirst" Text="<%$ Resources:SupplyTrack, First %>" runat="server" OnClick="btnFirst_Click" CausesValidation="false" />
    <asp:Button ID="btnMovUp" Text="<%$ Resources:SupplyTrack, MoveUp %>" runat="server" OnClick="btnMovUp_Click" CausesValidation="false" />
    <asp:Button ID="btnMovDow" Text="<%$ Resources:SupplyTrack, MoveDown %>" runat="server" OnClick="btnMovDow_Click" CausesValidation="false" />
    <asp:Button ID="btnLast" Text="<%$ Resources:SupplyTrack, Last %>" runat="server" OnClick="btnLast_Click" CausesValidation="false" />
    <input type="button" id="btnAddSubstitutes" value="<%$ Resources:SupplyTrack, AddSubstitutes %>" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnNewChild" Text="<%$ Resources:SupplyTrack, NewChild %>" runat="server" OnClick="btnNewChild_Click" CausesValidation="false" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancel_Click" CausesValidation="false" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" CausesValidation="false" />
    <suppcont:ScriptSection ID="ScriptSection1" runat="server" />
<script type="text/javascript">
function openSubstitutes(url) { stOpenWindow(url, 800, 500); }
function SelectParent() { __doPostBack('Parent', ''); }
function SelectChild(id) { __doPostBack('Child', id); }
function EnableERP(id) { $(function () { __doPostBack('True', id); }); }
function DisableERP(id) { $(function () { __doPostBack('False', id); }); }
</script>
</asp:Content>
