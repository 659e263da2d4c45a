<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteInvoiceByPedimento" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- SupplyTrackAutocompleteInvoiceByPedimento: the autocomplete of the invoices of a pedimento (IdPrepedimento; Documents.asmx GetInvoiceByPedimento); hfdId keeps the chosen id. --%>
<asp:UpdatePanel ID="pnlAutoComAdd" runat="server" UpdateMode="Conditional"><ContentTemplate>
<asp:TextBox ID="txtAutoCompleteAdd" runat="server" />
<asp:HiddenField ID="hfdId" runat="server" Value="0" />
<asp:HiddenField ID="hfdName" runat="server" />
<asp:RequiredFieldValidator ID="requiredtxtAutoCompleteAdd" runat="server" ControlToValidate="txtAutoCompleteAdd" Display="Dynamic" />
<asp:CustomValidator ID="customtxtAutoCompleteAdd" runat="server" ControlToValidate="txtAutoCompleteAdd" EnableClientScript="false" Display="Dynamic" />
</ContentTemplate></asp:UpdatePanel>
<st:ScriptSection ID="ScriptSection1" runat="server" />
<st:ScriptSection ID="ScriptSection2" runat="server" />
<st:ScriptSection ID="ScriptSection3" runat="server" />
<st:ScriptSection ID="ScriptSection4" runat="server" />
