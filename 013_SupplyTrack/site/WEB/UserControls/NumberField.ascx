<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.NumberField" %>
<%-- NumberField: a number box checked against MinimumValue / MaximumValue. --%>
<asp:TextBox ID="textbox" runat="server" />
<asp:CustomValidator ID="validator" runat="server" ControlToValidate="textbox" ValidateEmptyText="true" Display="Dynamic" />
