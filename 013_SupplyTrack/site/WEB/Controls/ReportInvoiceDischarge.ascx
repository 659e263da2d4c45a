<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportInvoiceDischarge" %>
<%-- Invoice discharge report (Reportes page): customer, invoice and date range --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Label ID="lblCustomerDischargeOnline" runat="server" Text="<%$ Resources:SupplyTrack, Customer %>" />
<uc:SupplyTrackAutocompleteNoRequired ID="acCustomerDischargeOnline" runat="server" WebServiceType="Customer" />
<asp:Label ID="lblInvoiceDischargeOnline" runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" />
<uc:SupplyTrackAutocompleteNoRequired ID="acDischargeOnlineInvoice" runat="server" WebServiceType="FacturasVenta" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FromDate %>" /> <asp:TextBox ID="txtDOFromDate" runat="server" />
<dramcale:Calendar ID="calDOFromDate" runat="server" DatePickerMode="true" TextBoxId="txtDOFromDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeDOFromDate" runat="server" TargetControlID="txtDOFromDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevDOFromDate" runat="server" ControlToValidate="txtDOFromDate" ControlExtender="meeDOFromDate" Text="*" />
<asp:RequiredFieldValidator ID="rfvDOFromDate" runat="server" ControlToValidate="txtDOFromDate" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ToDate %>" /> <asp:TextBox ID="txtDOToDate" runat="server" />
<dramcale:Calendar ID="calDOToDate" runat="server" DatePickerMode="true" TextBoxId="txtDOToDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeDOToDate" runat="server" TargetControlID="txtDOToDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevDOToDate" runat="server" ControlToValidate="txtDOToDate" ControlExtender="meeDOToDate" Text="*" />
<asp:RequiredFieldValidator ID="rfvDOToDate" runat="server" ControlToValidate="txtDOToDate" Text="*" />
