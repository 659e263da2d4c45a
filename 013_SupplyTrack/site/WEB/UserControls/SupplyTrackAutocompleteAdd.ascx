<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd" %>
<%-- SupplyTrackAutocompleteAdd: the autocomplete box of the page's web service (WebServiceType / URLWebService); hfdId keeps the chosen id, hfdName its text. --%>
<asp:UpdatePanel ID="pnlAutoComAdd" runat="server" UpdateMode="Conditional"><ContentTemplate>
<asp:TextBox ID="txtAutoCompleteAdd" runat="server" />
<asp:HiddenField ID="hfdId" runat="server" Value="0" />
<asp:HiddenField ID="hfdName" runat="server" />
<asp:RequiredFieldValidator ID="requiredtxtAutoCompleteAdd" runat="server" ControlToValidate="txtAutoCompleteAdd" Display="Dynamic" />
<asp:CustomValidator ID="customtxtAutoCompleteAdd" runat="server" ControlToValidate="txtAutoCompleteAdd" EnableClientScript="false" Display="Dynamic" />
</ContentTemplate></asp:UpdatePanel>
