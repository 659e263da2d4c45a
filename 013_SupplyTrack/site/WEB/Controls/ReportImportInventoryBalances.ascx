<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportImportInventoryBalances" %>
<%-- Report of the balances of imported inventory (by company or RFC, dates, expiration and filters) --%>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<asp:RadioButton ID="rdbCompany" runat="server" GroupName="ReportBy" Checked="true" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeC" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:DropDownList ID="ddlCompany" runat="server" />
<asp:RadioButton ID="rdbRFC" runat="server" GroupName="ReportBy" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeR" />
<asp:Label ID="lblVirtual" runat="server" />
<asp:Label ID="lblView" runat="server" />
<asp:RadioButton ID="rdbVirtualNo" runat="server" GroupName="Virtual" Checked="true" />
<asp:RadioButton ID="rdbVirtualYes" runat="server" GroupName="Virtual" />
<asp:RadioButton ID="rdbVirtualAll" runat="server" GroupName="Virtual" />
<asp:RadioButton ID="rdbNormalRange" runat="server" GroupName="View" Checked="true" />
<asp:RadioButton ID="rdbExpirationEnd" runat="server" GroupName="View" />
<asp:RadioButton ID="rdbExpirationStart" runat="server" GroupName="View" />
<asp:RadioButton ID="rdbSpecific" runat="server" GroupName="View" />
<asp:Panel ID="pnlDates" runat="server">
  <asp:RadioButton ID="rdbEntryDate" runat="server" GroupName="DateType" Checked="true" />
  <asp:RadioButton ID="rdbPaymentDate" runat="server" GroupName="DateType" />
  <asp:RadioButton ID="rdbInvoiceDate" runat="server" GroupName="DateType" />
  <asp:Panel ID="pnlRangeDate" runat="server">
    <asp:Label ID="lblStartDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <uc:DateTimePicker ID="dtpStartDate" runat="server" />
    <asp:Label ID="lblEndDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <uc:DateTimePicker ID="dtpEndDate" runat="server" />
  </asp:Panel>
  <asp:Panel ID="pnlSingleDates" runat="server">
    <asp:Label ID="lblSingleDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SingleDate %>" /> <uc:DateTimePicker ID="dtpSingleDate" runat="server" />
  </asp:Panel>
</asp:Panel>
<asp:Label ID="lblFilters" runat="server" />
<asp:Panel ID="pnlGeneralFilters" runat="server">
  <asp:Label ID="lblTemporal" runat="server" />
  <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Temporal %>" /> <asp:DropDownList ID="ddlTemporal" runat="server" />
  <asp:Label ID="lblCode" runat="server" />
  <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:DropDownList ID="ddlCode" runat="server" />
  <asp:Label ID="lblHTSCode" runat="server" />
  <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HTSCode %>" /> <asp:TextBox ID="txtHTSCode" runat="server" />
  <asp:Label ID="lblPart" runat="server" />
  <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="acPart" runat="server" WebServiceType="Part" />
</asp:Panel>
<asp:Label ID="lblSupplier" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="acSupplier" runat="server" WebServiceType="Supplier" />
<asp:Panel ID="pnlSpecificFilters" runat="server">
  <asp:Label ID="lblPatentNumber" runat="server" />
  <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PatentNumber %>" /> <asp:TextBox ID="txtPatentNumber" runat="server" />
  <asp:Label ID="lblDocumentNumber" runat="server" />
  <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentNumber %>" /> <asp:TextBox ID="txtDocumentNumber" runat="server" />
  <asp:Label ID="lblCustomsNumber" runat="server" />
  <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsNumber %>" /> <asp:TextBox ID="txtCustomsNumber" runat="server" />
</asp:Panel>
<asp:Label ID="lblQuantities" runat="server" />
<asp:RadioButton ID="rdbQuantityGreaterZero" runat="server" GroupName="Quantity" Checked="true" />
<asp:RadioButton ID="rdbQuantityEqualZero" runat="server" GroupName="Quantity" />
<asp:RadioButton ID="rdbQuantityAll" runat="server" GroupName="Quantity" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaxDebt %>" /> <asp:CheckBox ID="chkTaxDebt" runat="server" />
