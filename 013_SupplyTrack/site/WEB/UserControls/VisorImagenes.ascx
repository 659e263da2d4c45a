<%-- The image gallery of a document (SupplyTrack.WEB.UserControls.VisorImagenes) that the trafic controls hold: its title and the
     images attached to the document, which LoadImages puts in divGallery --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.VisorImagenes" %>
<asp:Label ID="lblTitle" runat="server" />
<div id="divGallery" runat="server"></div>
