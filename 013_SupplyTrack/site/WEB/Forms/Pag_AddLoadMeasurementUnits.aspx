<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddLoadMeasurementUnits" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_AddLoadMeasurementUnits (module 07): the Excel load of units of measure; the grids list the rows loaded and those that were not. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Option %>" /> <asp:RadioButtonList ID="RadioButtonListOption" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Add %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Overwrite %>" /></asp:RadioButtonList>
    Excel <asp:FileUpload ID="FileUploadExcel" runat="server" />
    <asp:RequiredFieldValidator ID="rfvFileUploadExcel" runat="server" ControlToValidate="FileUploadExcel" Text="*" />
    <asp:Label ID="lblMessageFileExtension" runat="server" />
    <asp:LinkButton ID="lnkLayout" Text="<%$ Resources:SupplyTrack, DownloadLayout %>" runat="server" OnClick="lnkLayout_OnClick" CausesValidation="false" />
    <asp:Button ID="ButtonApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="ButtonApply_Click" />
    <asp:Label ID="lblMessagesDTS" runat="server" />
    <table><tr id="trLayoutWrongMessage" runat="server"><td></td></tr></table>
    <table id="tableGrdUnidadesMedida" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdUnidadesMedida" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdUnidadesMedida_PageIndexChanging"><Columns><asp:BoundField DataField="UnidadMedida" HeaderText="<%$ Resources:SupplyTrack, UnitOfMeasure %>" /><asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundField DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" /></Columns></asp:GridView>
    <table id="tableGrdDidntLoad" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdDidntLoad" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdDidntLoad_RowDataBound" OnPageIndexChanging="grdDidntLoad_PageIndexChanging"><Columns><asp:BoundField DataField="UnidadMedida" HeaderText="<%$ Resources:SupplyTrack, UnitOfMeasure %>" /><asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Type %>"><ItemTemplate><asp:Label ID="lblIdType" runat="server" Text='<%# Eval("IdType") %>' Visible="false" /><%# Eval("Tipo") %></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ErrorDescription %>"><ItemTemplate><asp:Label ID="lblErrores" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
