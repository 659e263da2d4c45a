<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteNoRequired" %>
<%-- SupplyTrackAutocompleteNoRequired: SupplyTrackAutocompleteAdd whose value may stay empty. --%>
<asp:UpdatePanel ID="pnlAutoComAdd" runat="server" UpdateMode="Conditional"><ContentTemplate>
<asp:TextBox ID="txtAutoCompleteAdd" runat="server" />
<asp:HiddenField ID="hfdId" runat="server" Value="0" />
<asp:HiddenField ID="hfdName" runat="server" />
<asp:RequiredFieldValidator ID="requiredtxtAutoCompleteAdd" runat="server" ControlToValidate="txtAutoCompleteAdd" Display="Dynamic" />
<asp:CustomValidator ID="customtxtAutoCompleteAdd" runat="server" ControlToValidate="txtAutoCompleteAdd" EnableClientScript="false" Display="Dynamic" />
</ContentTemplate></asp:UpdatePanel>
