<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Sections.SessionTimeout" %>
<%@ Register TagPrefix="dtw" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:HiddenField ID="hdnSessionExpired" runat="server" />
<dtw:Dialog ID="dlgSessionExpired" runat="server">
    <asp:Label ID="idCounterSessionExpired" runat="server" />
    <asp:Button ID="idContinueSessionExpired" runat="server" />
    <asp:Button ID="idRenewSessionExpired" runat="server" />
    <asp:Button ID="idFinishSessionExpired" runat="server" />
    <asp:Button ID="idClosedSessionExpired" runat="server" />
    <asp:Button ID="idAcceptSessionExpired" runat="server" />
</dtw:Dialog>
