<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Forms.VisorImagenes" %>
<%-- VisorImagenes (module 22): hands back one image of a document (?IdImagen=, from the Imagenes popup's list), unzipped --%>
<html>
<body>
    <form id="Form1" runat="server">
        <asp:CustomValidator ID="custError" runat="server" />
        <asp:ValidationSummary ID="valError" runat="server" />
    </form>
</body>
</html>
