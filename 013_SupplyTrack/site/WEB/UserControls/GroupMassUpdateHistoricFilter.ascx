<%-- Filter of the material group mass-update history: a required date range and the material group. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.GroupMassUpdateHistoricFilter" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<table>
  <tr id="trHistorial" runat="server">
    <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtStartDate" runat="server" /><dramcale:Calendar ID="CalendarFromDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
        <ajax:MaskedEditExtender ID="mmeFromDate" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
        <ajax:MaskedEditValidator ID="mevFromDate" runat="server" ControlExtender="mmeFromDate" ControlToValidate="txtStartDate" Text="*" />
        <asp:RequiredFieldValidator ID="reqtxtStartDate" runat="server" ControlToValidate="txtStartDate" Text="*" /></td>
    <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" /><dramcale:Calendar ID="CalendarToDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
        <ajax:MaskedEditExtender ID="meeToDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
        <ajax:MaskedEditValidator ID="mevToDate" runat="server" ControlExtender="meeToDate" ControlToValidate="txtEndDate" Text="*" />
        <asp:RequiredFieldValidator ID="reqtxtEndDate" runat="server" ControlToValidate="txtEndDate" Text="*" /></td>
    <td><asp:Label ID="lblGroup" Text="<%$ Resources:SupplyTrack, Group %>" runat="server" /></td>
    <td><asp:DropDownList ID="ddlGroup" runat="server" /></td>
  </tr>
</table>
