<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.MenuDashboard" %>
<asp:HiddenField ID="hdnVistaListado" runat="server" />
<asp:HiddenField ID="hdnVistaMapa" runat="server" />
<asp:HiddenField ID="hdnVistaSatelite" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <table>
            <tr>
                <td id="tdopcion1" runat="server"><asp:PlaceHolder ID="hldMainMenu2" runat="server" /></td>
                <td id="tdopcion2" runat="server">
                    <table>
                        <tr>
                            <td id="tdoptionMap" runat="server"><asp:ImageButton ID="btnVistaMapa" runat="server" ImageUrl="~/WEB/Images/SVG_Dashboard/vista_mapa.svg" AlternateText="<%$ Resources:SupplyTrack, MapView %>" ToolTip="<%$ Resources:SupplyTrack, MapView %>" /></td>
                            <td id="tdoptionSat" runat="server"><asp:ImageButton ID="btnVistaSatelite" runat="server" ImageUrl="~/WEB/Images/SVG_Dashboard/vista_satelite.svg" AlternateText="<%$ Resources:SupplyTrack, SatelliteView %>" ToolTip="<%$ Resources:SupplyTrack, SatelliteView %>" /></td>
                            <td id="tdoptionList" runat="server"><asp:ImageButton ID="btnVistaListado" runat="server" ImageUrl="~/WEB/Images/SVG_Dashboard/vista_lista.svg" AlternateText="<%$ Resources:SupplyTrack, ListView %>" ToolTip="<%$ Resources:SupplyTrack, ListView %>" OnClick="btnVistaListado_onClick" /></td>
                        </tr>
                    </table>
                </td>
                <td id="tdopcion3" runat="server"><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/WEB/Images/SVG_Dashboard/ImageButton1.svg" /></td>
            </tr>
        </table>
        <asp:Label ID="lblError" runat="server" ForeColor="Red" />
    </ContentTemplate>
</asp:UpdatePanel>
