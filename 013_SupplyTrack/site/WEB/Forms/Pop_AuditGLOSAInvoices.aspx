<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.Pop_AuditGLOSAInvoices" %>
<%-- Pop_AuditGLOSAInvoices (module 05): the invoices of an audited pedimento (?Pedimento=&Patente=&Aduana=), as the
     GLOSA audit leaves them in the session. --%>
<html>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblTitle" runat="server" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="true" />
    </form>
</body>
</html>
