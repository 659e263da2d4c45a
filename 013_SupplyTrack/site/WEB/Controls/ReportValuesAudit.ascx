<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportValuesAudit" %>
<%-- Audit of the values of the pedimentos against their invoices (SAT cross validation) --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtStartDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator_values" runat="server" ControlToValidate="txtStartDate" Text="*" />
<dramcale:Calendar ID="cldDateStart" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="txtStartDateMaskedEdit" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="txtStartDateMaskedEdit_Validator" runat="server" ControlToValidate="txtStartDate" ControlExtender="txtStartDateMaskedEdit" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtEndDate" Text="*" />
<dramcale:Calendar ID="cldDateEnd" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="txtEndDateMaskedEdit" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="txtEndDateMaskedEdit_Validator" runat="server" ControlToValidate="txtEndDate" ControlExtender="txtEndDateMaskedEdit" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:TextBox ID="txtPatente" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="radioOperationType" runat="server">
  <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Import %>" />
  <asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" />
  <asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
</asp:RadioButtonList>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <asp:TextBox ID="txtPediment" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:DropDownList ID="dropDownCode" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsSection %>" /> <asp:TextBox ID="txtCustomsSection" runat="server" />
