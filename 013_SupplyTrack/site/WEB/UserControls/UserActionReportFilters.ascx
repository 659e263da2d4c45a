<%-- Filter of the user actions report: user e-mail, action, action date range, page and document. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.UserActionReportFilters" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<table>
  <tr><td><asp:Label ID="lblUserEmail" Text="<%$ Resources:SupplyTrack, UserEmail %>" runat="server" /></td><td><asp:TextBox ID="txtUserEmail" runat="server" /></td>
      <td><asp:Label ID="lblAction" Text="<%$ Resources:SupplyTrack, Action %>" runat="server" /></td><td><asp:DropDownList ID="ddlAction" runat="server" /></td></tr>
  <tr><td><asp:Label ID="lblActionDate" Text="<%$ Resources:SupplyTrack, ActionDateStart %>" runat="server" /></td>
      <td><asp:TextBox ID="txtActionDateStart" runat="server" /><dramcale:Calendar ID="dteActionDateStart" runat="server" DatePickerMode="true" TextBoxId="txtActionDateStart" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
          <ajax:MaskedEditExtender ID="meeActionDateStart" runat="server" TargetControlID="txtActionDateStart" Mask="99/99/9999" MaskType="Date" />
          <ajax:MaskedEditValidator ID="mevFecIniValidacion" runat="server" ControlExtender="meeActionDateStart" ControlToValidate="txtActionDateStart" Text="*" /></td>
      <td><asp:Label ID="Label2" Text="<%$ Resources:SupplyTrack, ActionDateEnd %>" runat="server" /></td>
      <td><asp:TextBox ID="txtActionDateEnd" runat="server" /><dramcale:Calendar ID="dteActionDateEnd" runat="server" DatePickerMode="true" TextBoxId="txtActionDateEnd" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
          <ajax:MaskedEditExtender ID="meeActionDateEnd" runat="server" TargetControlID="txtActionDateEnd" Mask="99/99/9999" MaskType="Date" />
          <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="meeActionDateEnd" ControlToValidate="txtActionDateEnd" Text="*" /></td></tr>
  <tr><td><asp:Label ID="lblFormName" Text="<%$ Resources:SupplyTrack, FormName %>" runat="server" /></td><td><asp:DropDownList ID="ddlFormName" runat="server" /></td>
      <td><asp:Label ID="lblDocument" Text="<%$ Resources:SupplyTrack, Document %>" runat="server" /></td><td><asp:TextBox ID="txtDocument" runat="server" /></td></tr>
</table>
