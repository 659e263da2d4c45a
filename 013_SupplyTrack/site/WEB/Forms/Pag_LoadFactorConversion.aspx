<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_LoadFactorConversion" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_LoadFactorConversion (module 07): the Excel load of unit conversion factors; the grids list the rows loaded and those that were not. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Option %>" /> <asp:RadioButtonList ID="RadioButtonListOption" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Update %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Overwrite %>" /></asp:RadioButtonList>
    Excel <asp:FileUpload ID="FileUploadExcel" runat="server" />
    <asp:RequiredFieldValidator ID="rfvFileUploadExcel" runat="server" ControlToValidate="FileUploadExcel" Text="*" />
    <asp:Label ID="lblMessageFileExtension" runat="server" />
    <asp:LinkButton ID="lnkLayout" Text="<%$ Resources:SupplyTrack, Layout %>" runat="server" OnClick="lnkLayout_OnClick" CausesValidation="false" />
    <asp:Button ID="ButtonApply" Text="Apply" runat="server" OnClick="ButtonApply_Click" />
    <asp:Label ID="lblMessagesDTS" runat="server" />
    <table><tr id="trLayoutWrongMessage" runat="server"><td></td></tr></table>
    <table id="tableGrdConversionesUnidadesMedida" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdConversionesUnidadesMedida" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdConversionesUnidadesMedida_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartNumber %>"><ItemTemplate><asp:Label ID="lblIdParte" runat="server" Text='<%# Eval("IdParte") %>' Visible="false" /><asp:LinkButton ID="lkbParte" runat="server" Text='<%# Eval("NumeroParteCompania") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="UnidadOrigen" HeaderText="<%$ Resources:SupplyTrack, UnitOrigin %>" /><asp:BoundField DataField="UnidadDestino" HeaderText="<%$ Resources:SupplyTrack, UnitDestiny %>" /><asp:BoundField DataField="Factor" HeaderText="<%$ Resources:SupplyTrack, ConversionFactor %>" /></Columns></asp:GridView>
    <table id="tableGrdcumDidntLoad" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdcumDidntLoad" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdcumDidntLoad_RowDataBound"><Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartNumber %>"><ItemTemplate><asp:Label ID="lblIdParte" runat="server" Text='<%# Eval("IdParte") %>' Visible="false" /><asp:Label ID="lblNumeroParteCompania" runat="server" Text='<%# Eval("NumeroParteCompania") %>' /><asp:LinkButton ID="lkbParte" runat="server" Text='<%# Eval("NumeroParteCompania") %>' Visible="false" CausesValidation="false" /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UnitOrigin %>"><ItemTemplate><asp:Label ID="lblIdUnidadOrigen" runat="server" Text='<%# Eval("IdUnidadOrigen") %>' Visible="false" /><%# Eval("UnidadOrigen") %></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UnitDestiny %>"><ItemTemplate><asp:Label ID="lblIdUnidadDestino" runat="server" Text='<%# Eval("IdUnidadDestino") %>' Visible="false" /><%# Eval("UnidadDestino") %></ItemTemplate></asp:TemplateField><asp:BoundField DataField="Factor" HeaderText="<%$ Resources:SupplyTrack, ConversionFactor %>" /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ErrorDescription %>"><ItemTemplate><asp:Label ID="lblErrores" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
