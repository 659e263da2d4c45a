<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteRoutes" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- SupplyTrackAutoCompleteRoutes: the autocomplete of a logistic route; in COMBOPUERTOS mode the routes between the origin and destination autocompletes (fltRoutes), the chosen one in hfdId. --%>
Auto complete add <asp:TextBox ID="txtAutoCompleteAdd" runat="server" />
<span id="lbllink" runat="server" visible="false"></span>
<asp:DropDownList ID="fltRoutes" runat="server" Visible="false" AutoPostBack="true" DataTextField="Numero" DataValueField="IdRutaLogistica" OnSelectedIndexChanged="grdRoutes_SelectedIndexChanged" />
<div id="dValid" runat="server">
<asp:HiddenField ID="hfdId" runat="server" />
<asp:CustomValidator ID="CustomValidator1" runat="server" OnServerValidate="ServerValidation" Display="Dynamic" Text="*" />
</div>
<st:ScriptSection ID="ScriptAutocomplete" runat="server" />
