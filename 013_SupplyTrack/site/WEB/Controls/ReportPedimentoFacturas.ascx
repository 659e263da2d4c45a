<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportPedimentoFacturas" %>
<%-- Report of the invoices of import / export forms (pedimentos) --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportExport %>" /> <asp:RadioButtonList ID="rdblImportExport" runat="server">
  <asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" />
  <asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" />
</asp:RadioButtonList>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtInvoiceNumber" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtStartDate" runat="server" />
<dramcale:Calendar ID="cldDateStart" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="txtStartDateMaskedEdit" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="txtStartDateMaskedEdit_Validator" runat="server" ControlToValidate="txtStartDate" ControlExtender="txtStartDateMaskedEdit" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
<dramcale:Calendar ID="cldDateEnd" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="txtEndDateMaskedEdit" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="txtEndDateMaskedEdit_Validator" runat="server" ControlToValidate="txtEndDate" ControlExtender="txtEndDateMaskedEdit" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDateFrom %>" /> <asp:TextBox ID="txtInvoiceDateFrom" runat="server" />
<dramcale:Calendar ID="cldInvoiceDateFrom" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDateFrom" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskInvoiceDateFrom" runat="server" TargetControlID="txtInvoiceDateFrom" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mskValidatorInvoiceDateFrom" runat="server" ControlToValidate="txtInvoiceDateFrom" ControlExtender="mskInvoiceDateFrom" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDateTo %>" /> <asp:TextBox ID="txtInvoiceDateTo" runat="server" />
<dramcale:Calendar ID="cldInvoiceDateTo" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDateTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskInvoiceDateTo" runat="server" TargetControlID="txtInvoiceDateTo" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mskValidatorInvoiceDateTo" runat="server" ControlToValidate="txtInvoiceDateTo" ControlExtender="mskInvoiceDateTo" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportExport %>" /> <asp:TextBox ID="txtImportExport" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <asp:TextBox ID="txtPartNumber" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Brand %>" /> <asp:TextBox ID="txtBrand" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <asp:TextBox ID="txtModel" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Submodel %>" /> <asp:TextBox ID="txtSubmodel" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="txtSerialNumber" runat="server" />
