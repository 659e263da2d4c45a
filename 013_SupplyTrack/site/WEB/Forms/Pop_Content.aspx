<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.Pop_Content" %>
<%-- Pop_Content (module 02): shows one stored content (GeneralContent) in the user's language; Content= is the content's
     id encrypted with the PublicKeyEncrypt key, as Pag_EditContent shows it. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <h2><asp:Label ID="lblTitle" runat="server" /></h2>
    <asp:Label ID="lblContent" runat="server" />
</form>
</body>
</html>
