<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Sections.SessionTimeout" %>
<%@ Register TagPrefix="dtw" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:HiddenField ID="hdnSessionExpired" runat="server" />
<dtw:Dialog ID="dlgSessionExpired" runat="server">
    <asp:Label ID="idCounterSessionExpired" runat="server" />
    <asp:Button ID="idContinueSessionExpired" Text="<%$ Resources:SupplyTrack, ContinueSession %>" runat="server" />
    <asp:Button ID="idRenewSessionExpired" Text="<%$ Resources:SupplyTrack, RenewSession %>" runat="server" />
    <asp:Button ID="idFinishSessionExpired" Text="<%$ Resources:SupplyTrack, FinishSession %>" runat="server" />
    <asp:Button ID="idClosedSessionExpired" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Button ID="idAcceptSessionExpired" Text="<%$ Resources:SupplyTrack, Ok %>" runat="server" />
</dtw:Dialog>
