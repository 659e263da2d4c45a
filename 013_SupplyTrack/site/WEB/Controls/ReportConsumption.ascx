<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportConsumption" %>
<%-- Consumption report (Reportes page): model, part, sales order, work order, shipping notice, dates and origin --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="AutoModel" runat="server" WebServiceType="Modelo" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="acPart" runat="server" WebServiceType="Part" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SalesOrder %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="AutoSalesOrder" runat="server" WebServiceType="SaleOrder" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorkOrderNumber %>" /> <asp:TextBox ID="txtWorkOrderNumber" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShippingNotice %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtShippingNotice" runat="server" WebServiceType="ShippingNotice" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtDate" runat="server" />
<ajax:MaskedEditExtender ID="mskDate" runat="server" TargetControlID="txtDate" Mask="99/99/9999" MaskType="Date" />
<dramcale:Calendar ID="dateCal" runat="server" DatePickerMode="true" TextBoxId="txtDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditValidator ID="txtStartDateMaskedEdit_Validator" runat="server" ControlToValidate="txtDate" ControlExtender="mskDate" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtDateEnd" runat="server" />
<ajax:MaskedEditExtender ID="mskDateEnd" runat="server" TargetControlID="txtDateEnd" Mask="99/99/9999" MaskType="Date" />
<dramcale:Calendar ID="dateEndCal" runat="server" DatePickerMode="true" TextBoxId="txtDateEnd" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditValidator ID="txtEndDateMaskedEdit_Validator" runat="server" ControlToValidate="txtDateEnd" ControlExtender="mskDateEnd" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:RadioButtonList ID="rblStatus" runat="server">
    <asp:ListItem Value="0" Selected="True" />
    <asp:ListItem Value="1" />
    <asp:ListItem Value="2" />
</asp:RadioButtonList>
