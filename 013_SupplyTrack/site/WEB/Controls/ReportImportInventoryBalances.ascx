<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportImportInventoryBalances" %>
<%-- Report of the balances of imported inventory (by company or RFC, dates, expiration and filters) --%>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<asp:RadioButton ID="rdbCompany" runat="server" GroupName="ReportBy" Checked="true" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeC" />
Company <asp:DropDownList ID="ddlCompany" runat="server" />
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
    Start date <uc:DateTimePicker ID="dtpStartDate" runat="server" />
    <asp:Label ID="lblEndDate" runat="server" />
    End date <uc:DateTimePicker ID="dtpEndDate" runat="server" />
  </asp:Panel>
  <asp:Panel ID="pnlSingleDates" runat="server">
    <asp:Label ID="lblSingleDate" runat="server" />
    Single date <uc:DateTimePicker ID="dtpSingleDate" runat="server" />
  </asp:Panel>
</asp:Panel>
<asp:Label ID="lblFilters" runat="server" />
<asp:Panel ID="pnlGeneralFilters" runat="server">
  <asp:Label ID="lblTemporal" runat="server" />
  Temporal <asp:DropDownList ID="ddlTemporal" runat="server" />
  <asp:Label ID="lblCode" runat="server" />
  Code <asp:DropDownList ID="ddlCode" runat="server" />
  <asp:Label ID="lblHTSCode" runat="server" />
  HTS code <asp:TextBox ID="txtHTSCode" runat="server" />
  <asp:Label ID="lblPart" runat="server" />
  Part <uc:SupplyTrackAutocompleteNoRequired ID="acPart" runat="server" WebServiceType="Part" />
</asp:Panel>
<asp:Label ID="lblSupplier" runat="server" />
Supplier <uc:SupplyTrackAutocompleteNoRequired ID="acSupplier" runat="server" WebServiceType="Supplier" />
<asp:Panel ID="pnlSpecificFilters" runat="server">
  <asp:Label ID="lblPatentNumber" runat="server" />
  Patent number <asp:TextBox ID="txtPatentNumber" runat="server" />
  <asp:Label ID="lblDocumentNumber" runat="server" />
  Document number <asp:TextBox ID="txtDocumentNumber" runat="server" />
  <asp:Label ID="lblCustomsNumber" runat="server" />
  Customs number <asp:TextBox ID="txtCustomsNumber" runat="server" />
</asp:Panel>
<asp:Label ID="lblQuantities" runat="server" />
<asp:RadioButton ID="rdbQuantityGreaterZero" runat="server" GroupName="Quantity" Checked="true" />
<asp:RadioButton ID="rdbQuantityEqualZero" runat="server" GroupName="Quantity" />
<asp:RadioButton ID="rdbQuantityAll" runat="server" GroupName="Quantity" />
Tax debt <asp:CheckBox ID="chkTaxDebt" runat="server" />
