<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.Autocomplete_Recipients" %>
<%-- Autocomplete_Recipients: the recipients of a notification; the chosen ones (e-mails or logins, comma separated) are kept in hdnRecipientsID. --%>
<asp:Label ID="lblRecipients" runat="server" />
<input type="text" id="to" runat="server" />
<div id="recipients" runat="server"></div>
<asp:HiddenField ID="hdnRecipientsID" runat="server" />
