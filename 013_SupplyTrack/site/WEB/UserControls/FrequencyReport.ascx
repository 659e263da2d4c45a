<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.FrequencyReport" %>
<%-- The frequency of a scheduled report: every n days, every n weeks on some week days, or a day every n months --%>
<asp:RadioButtonList ID="rblFrecuency" runat="server" />
<asp:TextBox ID="txtEachDays" runat="server" />
<asp:TextBox ID="txtEachWeeks" runat="server" />
<asp:CheckBoxList ID="chkWeekDays" runat="server" />
<asp:TextBox ID="txtDayOfMonth" runat="server" />
<asp:TextBox ID="txtEachMonths" runat="server" />
