<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.DashboardMap" %>
<%@ Register TagPrefix="dtw" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="st" TagName="TarjetaTrafico" Src="~/WEB/UserControls/TarjetaTrafico.ascx" %>
<asp:Label ID="lblErrorMapa" runat="server" ForeColor="Red" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <asp:HiddenField ID="hdnTraficoActual" runat="server" />
        <asp:HiddenField ID="hdnIds" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<dtw:Dialog ID="dlgTarjeta" runat="server">
    <st:TarjetaTrafico ID="TarjetaTrafico" runat="server" />
</dtw:Dialog>
