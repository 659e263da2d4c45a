<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportRegularizationByModel" %>
<%-- Forecast of the regularization a model's quantity needs (discharge engine on the present scenario) --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Label ID="lblScenarioMsj" runat="server" />
<asp:Label ID="lblScenario" runat="server" />
<asp:Label ID="txtModelMsj" runat="server" />
<uc:SupplyTrackAutocompleteAdd ID="txtModel" runat="server" OnSelect="txtModel_Select" WebServiceType="Modelo" />
<asp:Label ID="txtQuantityMsj" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantity" runat="server" />
<asp:Label ID="labelUMP" runat="server" />
<asp:RequiredFieldValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtQuantity" Text="*" />
<asp:Label ID="txtDateMsj" runat="server" />
<asp:TextBox ID="txtDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator_values" runat="server" ControlToValidate="txtDate" Text="*" />
<dramcale:Calendar ID="cldDateStart" runat="server" DatePickerMode="true" TextBoxId="txtDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="txtDateMaskedEdit" runat="server" TargetControlID="txtDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="txtStartDateMaskedEdit_Validator" runat="server" ControlToValidate="txtDate" ControlExtender="txtDateMaskedEdit" Text="*" />
<asp:Label ID="lblErrorMessage" runat="server" />
