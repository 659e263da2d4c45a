<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.NotificationBody" %>
<asp:Label ID="lblSubject" runat="server" />
<div id="txtSubject" runat="server" contenteditable="true"></div>
<asp:Label ID="lblBody" runat="server" />
<div id="txtContent" runat="server" contenteditable="true"></div>
<ul id="ulReplacements" runat="server"></ul>
