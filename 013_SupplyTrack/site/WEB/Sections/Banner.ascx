<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Sections.Banner" %>
<div id="Contenido" runat="server"></div>
<asp:Button ID="btnMainLOGO" Text="<%$ Resources:SupplyTrack, Home %>" runat="server" OnClick="btnMainLOGO_click" />
<img id="ImgLOGO" runat="server" alt="" />
<div id="compactual" runat="server"></div>
<div id="describe" runat="server"></div>
