<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_LoadCustomsCodes" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_LoadCustomsCodes (module 07): the Excel load of customs codes; the grids list the rows loaded and those that were not. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Option %>" /> <asp:RadioButtonList ID="RadioButtonListOption" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Add %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Overwrite %>" /></asp:RadioButtonList>
    Excel <asp:FileUpload ID="FileUploadExcel" runat="server" />
    <asp:RequiredFieldValidator ID="rfvFileUploadExcel" runat="server" ControlToValidate="FileUploadExcel" Text="*" />
    <asp:Label ID="lblMessageFileExtension" runat="server" />
    <asp:LinkButton ID="lnkLayout" Text="<%$ Resources:SupplyTrack, Layout %>" runat="server" OnClick="lnkLayout_OnClick" CausesValidation="false" />
    <asp:Button ID="ButtonApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="ButtonApply_Click" />
    <asp:Label ID="lblMessagesDTS" runat="server" />
    <table><tr id="trLayoutWrongMessage" runat="server"><td></td></tr></table>
    <table id="tableGrdCustomsCodes" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdCustomsCodes" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdCustomsCodes_PageIndexChanging"><Columns><asp:BoundField DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" /><asp:BoundField DataField="UnidadMedida" HeaderText="<%$ Resources:SupplyTrack, CommercializationMeasurementUnit %>" /><asp:BoundField DataField="Codigo" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" /><asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /></Columns></asp:GridView>
    <table id="tableGrdDidntLoadCustomsCodes" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdDidntLoadCustomsCodes" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdDidntLoadCustomsCodes_PageIndexChanging" OnRowDataBound="grdDidntLoadCustomsCodes_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Country %>"><ItemTemplate><asp:Label ID="lblIdPais" runat="server" Text='<%# Eval("IdPais") %>' Visible="false" /><%# Eval("Pais") %></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CommercializationMeasurementUnit %>"><ItemTemplate><asp:Label ID="lblIdCatalogo" runat="server" Text='<%# Eval("IdCatalogo") %>' Visible="false" /><%# Eval("UnidadMedida") %></ItemTemplate></asp:TemplateField><asp:BoundField DataField="Codigo" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" /><asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ErrorDescription %>"><ItemTemplate><asp:Label ID="lblErrores" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
