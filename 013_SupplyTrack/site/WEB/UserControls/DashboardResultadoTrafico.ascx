<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.DashboardResultadoTrafico" %>
<%@ Register TagPrefix="st" TagName="DashboardNotificaciones" Src="~/WEB/Controls/DashboardNotificaciones.ascx" %>
<%@ Register TagPrefix="st" TagName="DashboardTimeline" Src="~/WEB/UserControls/DashboardTimeline.ascx" %>
<table>
    <tr>
        <td>
            <asp:LinkButton ID="lbtnTrafico" Text="<%$ Resources:SupplyTrack, Trafico %>" runat="server" />
            <asp:Label ID="lblIdshipmenttrafico" runat="server" style="display:none" />
            <asp:Button ID="btnCambioCompaniaDRT" runat="server" style="display:none" />
        </td>
        <td><st:DashboardNotificaciones ID="DashboardNotificacion" runat="server" /></td>
    </tr>
    <tr>
        <td><div id="DivPOLista" runat="server"><asp:LinkButton ID="lblPOValue" Text="<%$ Resources:SupplyTrack, POValue %>" runat="server" /></div></td>
        <td><div id="DivFactLista" runat="server"><asp:LinkButton ID="lbtnFacturasV" runat="server" /></div></td>
    </tr>
    <tr>
        <td colspan="2"><asp:Image ID="IconoEstatusTrafico" runat="server" /> <asp:Label ID="lblEstatusTrafico" runat="server" /></td>
    </tr>
</table>
<st:DashboardTimeline ID="DashboardTimeline" runat="server" />
