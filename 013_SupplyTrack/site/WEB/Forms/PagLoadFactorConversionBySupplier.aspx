<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.PagLoadFactorConversionBySupplier" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- PagLoadFactorConversionBySupplier (module 07): the Excel load of unit conversion factors by supplier part; the grids list the rows loaded and those that were not. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblMessagesDTS" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Option %>" /> <asp:RadioButtonList ID="RadioButtonListOption" runat="server"><asp:ListItem Value="0" Text="Add" Selected="True" /><asp:ListItem Value="1" Text="Overwrite" /></asp:RadioButtonList>
    Excel <asp:FileUpload ID="FileUploadExcel" runat="server" />
    <asp:RequiredFieldValidator ID="rfvFileUploadExcel" runat="server" ControlToValidate="FileUploadExcel" Text="*" />
    <asp:Label ID="lblMessageFileExtension" runat="server" />
    <asp:LinkButton ID="lnkLayout" Text="Layout" runat="server" OnClick="lnkLayout_OnClick" CausesValidation="false" />
    <asp:Button ID="ButtonApply" Text="Apply" runat="server" OnClick="ButtonApply_Click" />
    <table><tr id="trLayoutWrongMessage" runat="server"><td></td></tr></table>
    <table id="tableConversionMeasureUnitBySupplierLoaded" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdConversionMeasureUnitBySupplierLoaded" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdConversionMeasureUnitBySupplierLoaded_RowDataBound" OnPageIndexChanging="grdConversionMeasureUnitBySupplierLoaded_PageIndexChanging" />
    <table id="tableConversionMeasureUnitBySupplierDidntLoad" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdConversionMeasureUnitBySupplierDidntLoad" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdConversionMeasureUnitBySupplierDidntLoad_PageIndexChanging" OnRowDataBound="grdConversionMeasureUnitBySupplierDidntLoad_RowDataBound" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
