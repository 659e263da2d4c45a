<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.PartsModelsReport" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%-- PartsModelsReport (module 07): the parts and models report by number, descriptions, HTS codes, units and weights. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Material %>" /> <asp:RadioButtonList ID="rblMaterial" runat="server"><asp:ListItem Value="P" Selected="True" Text="<%$ Resources:SupplyTrack, Part %>" /><asp:ListItem Value="M" Text="<%$ Resources:SupplyTrack, Model %>" /></asp:RadioButtonList>
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <div id="lblOtrosFiltros" runat="server"></div>
    <input type="hidden" id="txtShowOtrosFiltros" runat="server" />
    <asp:Label ID="lblMaterialNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialNumber %>" /> <asp:TextBox ID="txtMaterialNumber" runat="server" />
    <table><tr id="Tr2" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDescriptionSpanish" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescriptionSpanish" runat="server" />
    <table><tr id="Tr3" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDescriptionEnglish" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescriptionEnglish" runat="server" />
    <table><tr id="Tr4" runat="server"><td></td></tr></table>
    <asp:Label ID="lblAmericanHTS" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AmericanHTS %>" /> <asp:TextBox ID="txtAmericanHTS" runat="server" />
    <table><tr id="Tr5" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMexicanHTS" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MexicanHTS %>" /> <asp:TextBox ID="txtMexicanHTS" runat="server" />
    <table><tr id="Tr6" runat="server"><td></td></tr></table>
    <asp:Label ID="lblTypeMaterial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialType %>" /> <asp:DropDownList ID="ddlMaterialType" runat="server" />
    <table><tr id="Tr7" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDescriptionMaterial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionMaterial %>" /> <asp:TextBox ID="txtDescriptionMaterial" runat="server" />
    <table><tr id="Tr8" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:RadioButtonList ID="rblActive" runat="server"><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Active %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Inactive %>" /></asp:RadioButtonList>
    <table><tr id="Tr1" runat="server"><td></td></tr></table>
    <asp:Label ID="lblPUM" runat="server" />
    PUM <asp:DropDownList ID="ddlPUM" runat="server" />
    <table><tr id="Tr9" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDescriptionPUM" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionPUM %>" /> <asp:TextBox ID="txtDescriptionPUM" runat="server" />
    <table><tr id="Tr10" runat="server"><td></td></tr></table>
    <asp:Label ID="lblTUM" runat="server" />
    TUM <asp:DropDownList ID="ddlTUM" runat="server" />
    <table><tr id="Tr11" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDescriptionTUM" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionTUM %>" /> <asp:TextBox ID="txtDescriptionTUM" runat="server" />
    <table><tr id="Tr12" runat="server"><td></td></tr></table>
    <asp:Label ID="lblCUM" runat="server" />
    UMC <asp:DropDownList ID="ddlUMC" runat="server" />
    <table><tr id="Tr13" runat="server"><td></td></tr></table>
    <asp:Label ID="lblCUMDescription" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CUMDescription %>" /> <asp:TextBox ID="txtCUMDescription" runat="server" />
    <table><tr id="Tr14" runat="server"><td></td></tr></table>
    <asp:Label ID="lblNetWeight" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NetWeight %>" /> <asp:TextBox ID="txtNetWeight" runat="server" />
    <asp:RegularExpressionValidator ID="regNetWeight" runat="server" ControlToValidate="txtNetWeight" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblToNetweight" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToNetweight" runat="server" />
    <asp:RegularExpressionValidator ID="regToNetWeight" runat="server" ControlToValidate="txtToNetweight" ValidationExpression=".*" Text="*" />
    <table><tr id="Tr15" runat="server"><td></td></tr></table>
    <asp:Label ID="lblGrossWeight" runat="server" />
    <table><tr id="Tr16" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GrossWeight %>" /> <asp:TextBox ID="txtGrossWeight" runat="server" />
    <asp:RegularExpressionValidator ID="regGrossWeight" runat="server" ControlToValidate="txtGrossWeight" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblToGrossWeight" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GrossWeightTo %>" /> <asp:TextBox ID="txtToGrossWeight" runat="server" />
    <asp:RegularExpressionValidator ID="RegToGrossWeight" runat="server" ControlToValidate="txtToGrossWeight" ValidationExpression=".*" Text="*" />
</asp:Content>
