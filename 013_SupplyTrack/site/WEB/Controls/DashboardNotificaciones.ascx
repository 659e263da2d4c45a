<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.DashboardNotificaciones" %>
<asp:HiddenField ID="hdnIsUrgent" runat="server" />
<asp:HiddenField ID="hdnIdShipment" runat="server" />
<asp:ImageButton ID="imgbtnMensajes" runat="server" />
<asp:Image ID="imgbtnRiesgos" runat="server" />
<asp:ImageButton ID="imgbtnUrgente" runat="server" />
