<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.FrequencyReport" %>
<%-- The frequency of a scheduled report: every n days, every n weeks on some week days, or a day every n months --%>
Frecuency <asp:RadioButtonList ID="rblFrecuency" runat="server" />
Each days <asp:TextBox ID="txtEachDays" runat="server" />
Each weeks <asp:TextBox ID="txtEachWeeks" runat="server" />
Week days <asp:CheckBoxList ID="chkWeekDays" runat="server" />
Day of month <asp:TextBox ID="txtDayOfMonth" runat="server" />
Each months <asp:TextBox ID="txtEachMonths" runat="server" />
