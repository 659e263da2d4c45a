<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserName" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- SupplyTrackAutoCompleteUserName: the autocomplete of a user's name (Users.asmx); hfdloginUser keeps the chosen login. --%>
<asp:Literal ID="LiteralStyle" runat="server" />
<asp:TextBox ID="txtAutoCompl" runat="server" CssClass="RequiredField" />
<asp:HiddenField ID="hfdNameUser" runat="server" />
<asp:HiddenField ID="hfdloginUser" runat="server" />
<asp:RequiredFieldValidator ID="requiredtxtAutoCompl" runat="server" ControlToValidate="txtAutoCompl" Display="Dynamic" />
<asp:CustomValidator ID="customtxtAutoCompl" runat="server" ControlToValidate="txtAutoCompl" EnableClientScript="false" Display="Dynamic" />
<st:ScriptSection ID="ScriptSection1" runat="server" />
