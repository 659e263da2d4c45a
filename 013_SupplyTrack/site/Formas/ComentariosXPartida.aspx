<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ComentariosXPartida" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- ComentariosXPartida (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <dramwind:Dialog ID="dlgConfirmarEliminarComentarios" runat="server" />
    <asp:Button ID="btnCancelDelComm" runat="server" OnClick="btnCancelDelComm_OnClick" />
    <asp:Button ID="btnContinueDelComm" runat="server" OnClick="btnContinueDelComm_OnClick" />
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <input type="button" id="btnClose" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdComentarios" runat="server" AutoGenerateColumns="true" OnRowCommand="grdComentarios_RowCommand" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnEliminarTodoComentarios" runat="server" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</form>
</body>
</html>
