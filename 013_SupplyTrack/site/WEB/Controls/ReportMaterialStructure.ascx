<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportMaterialStructure" %>
<%-- Report of a model's bill of materials (standard or actual, by sales order) --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:RadioButtonList ID="RadioType" runat="server" AutoPostBack="true">
  <asp:ListItem Value="Standard" Selected="True" Text="<%$ Resources:SupplyTrack, BOMStandard %>" />
  <asp:ListItem Value="Actual" Text="<%$ Resources:SupplyTrack, BOMActual %>" />
</asp:RadioButtonList>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="AutoModel" runat="server" WebServiceType="Modelo" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SalesOrder %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="AutoSalesOrder" runat="server" WebServiceType="SaleOrder" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <uc:DateTimePicker ID="dtpDate" runat="server" />
<asp:CheckBox ID="ckbExploded" runat="server" AutoPostBack="true" />
<asp:Label ID="lblCantidad" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CantidadInicial %>" /> <asp:TextBox ID="txtCantidadInicial" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtCantidadInicial" ValidationExpression="^\d+$" Text="*" />
