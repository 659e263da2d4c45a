<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.BusinessEvent_DDL_Autocomplete_Relations" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- BusinessEvent_DDL_Autocomplete_Relations: the business events grouped by the document they relate to (filled on every load); the chosen one is kept in hfSelectedValue. --%>
<asp:HiddenField ID="hfSelectedValue" runat="server" />
<st:DropDownListGroup ID="ddlEventosGroup" runat="server" EnableViewState="false" onchange="this.previousElementSibling.value = this.value;" />
