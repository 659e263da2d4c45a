<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.BalanceReport" %>
<%-- Report of the balances of the pedimentos (by report type, pedimento, part, invoice, supplier, patent and customs) --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="dtpFechaInicio" runat="server" />
<dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="dtpFechaInicio" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="dtpFechaInicio" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlToValidate="dtpFechaInicio" ControlExtender="meeInitialDate" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="dtpFechaFin" runat="server" />
<dramcale:Calendar ID="calendar10" runat="server" DatePickerMode="true" TextBoxId="dtpFechaFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeFinalUpcommingRelease" runat="server" TargetControlID="dtpFechaFin" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFinalUpcommingRelease" runat="server" ControlToValidate="dtpFechaFin" ControlExtender="meeFinalUpcommingRelease" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rdbImportForm" runat="server">
  <asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" />
  <asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" />
</asp:RadioButtonList>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReportType %>" /> <asp:DropDownList ID="ddlReportType" runat="server" />
<asp:Label ID="lblGALDARIONumber" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GALDARIONumber %>" /> <asp:TextBox ID="txtGALDARIONumber" runat="server" />
<asp:Label ID="lblPant" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:DropDownList ID="DDLPant" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBrokerNumber_SelectedIndexChange" />
<asp:HiddenField ID="hdnBrokerNumberValue" runat="server" />
<asp:Label ID="lblAduana" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsOffice %>" /> <asp:DropDownList ID="DDLAduana" runat="server" />
<asp:Label ID="lblPartNumber" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackAutocompleteAdd ID="acPartNumber" runat="server" WebServiceType="Part" />
<asp:Label ID="lblInvoiceNumber" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtInvoiceNumber" runat="server" />
<asp:Label ID="lblSupplier" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackAutocompleteAdd ID="SupplyTrackAutocompleteAdd1" runat="server" WebServiceType="Supplier" />
<asp:Label ID="lblSupplierCountry" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierCountry %>" /> <asp:DropDownList ID="ddlSupplierCountry" runat="server" />
