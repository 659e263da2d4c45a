<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserNameList" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- SupplyTrackAutoCompleteUserNameList: a list of users (ListLogin): the typed user (hfdName, hfdlogin) is added by btnAddUser, a name removed through btnDeleteUser. --%>
<asp:UpdatePanel ID="pnlAutocomUser" runat="server" UpdateMode="Conditional"><ContentTemplate>
<asp:TextBox ID="txtAutoComplete" runat="server" />
<asp:Button ID="btnAddUser" runat="server" OnClick="btnAddUser_Click" CausesValidation="false" />
<asp:HiddenField ID="hfdName" runat="server" />
<asp:HiddenField ID="hfdlogin" runat="server" />
<asp:Literal ID="literlalist" runat="server" />
<asp:Button ID="btnDeleteUser" runat="server" CausesValidation="false" />
</ContentTemplate></asp:UpdatePanel>
<st:ScriptSection ID="sse" runat="server" />
