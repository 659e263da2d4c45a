<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ContribucionesPorPartida" %>
<%-- ContribucionesPorPartida (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="ContribucionesPorPrepedimento" runat="server">
    <asp:Button ID="btnNew" runat="server" />
    <input type="button" id="btnCerrar" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:GridView ID="grdContribuciones" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdContribuciones_PageIndexChanging" OnRowEditing="grdContribuciones_RowEditing" OnRowUpdating="grdContribuciones_RowUpdating" OnRowCancelingEdit="grdContribuciones_RowCancelingEdit" OnRowDeleting="grdContribuciones_RowDeleting" OnRowCommand="grdContribuciones_RowCommand" />
    <asp:GridView ID="grdContribucionesEditable" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdContribucionesEditable_RowDataBound" />
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:Button ID="btnEditarAllContribuciones" runat="server" />
    <asp:Button ID="btnGuardarContribuciones" runat="server" OnClick="btnGuardarContribuciones_Click" />
</form>
</body>
</html>
