<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportInitialInventory" %>
<%-- Initial inventory report (Reportes page): company or RFC, payment date, report number --%>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<asp:RadioButton ID="rdbCompany" runat="server" GroupName="CompanyRFC" Checked="true" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeC" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:DropDownList ID="ddlCompany" runat="server" />
<asp:RadioButton ID="rdbRFC" runat="server" GroupName="CompanyRFC" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeR" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <uc:DateTimePicker ID="dtpPaymentDate" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReportNumber %>" /> <asp:TextBox ID="txtReportNumber" runat="server" />
