<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Sections.SessionTimeout" %>
<%@ Register TagPrefix="dtw" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:HiddenField ID="hdnSessionExpired" runat="server" />
<dtw:Dialog ID="dlgSessionExpired" runat="server">
    <asp:Label ID="idCounterSessionExpired" runat="server" />
    <asp:Button ID="idContinueSessionExpired" Text="Id continue session expired" runat="server" />
    <asp:Button ID="idRenewSessionExpired" Text="Id renew session expired" runat="server" />
    <asp:Button ID="idFinishSessionExpired" Text="Id finish session expired" runat="server" />
    <asp:Button ID="idClosedSessionExpired" Text="Id closed session expired" runat="server" />
    <asp:Button ID="idAcceptSessionExpired" Text="Id accept session expired" runat="server" />
</dtw:Dialog>
