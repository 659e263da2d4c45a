<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserEmail" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- SupplyTrackAutoCompleteUserEmail: the autocomplete of a user's name and e-mail (Users.asmx); hfdloginUser keeps the chosen login. --%>
<asp:Literal ID="LiteralStyle" runat="server" />
<asp:TextBox ID="txtAutoCompl" runat="server" />
<asp:HiddenField ID="hfdNameUser" runat="server" />
<asp:HiddenField ID="hfdloginUser" runat="server" />
<asp:RequiredFieldValidator ID="requiredtxtAutoCompl" runat="server" ControlToValidate="txtAutoCompl" Display="Dynamic" />
<asp:CustomValidator ID="customtxtAutoCompl" runat="server" ControlToValidate="txtAutoCompl" EnableClientScript="false" Display="Dynamic" />
<st:ScriptSection ID="ScriptSection1" runat="server" />
<st:ScriptSection ID="ScriptSection2" runat="server" />
