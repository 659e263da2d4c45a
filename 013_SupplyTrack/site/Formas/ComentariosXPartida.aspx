<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ComentariosXPartida" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- ComentariosXPartida (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <dramwind:Dialog ID="dlgConfirmarEliminarComentarios" runat="server">
    <asp:Button ID="btnCancelDelComm" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelDelComm_OnClick" />
    <asp:Button ID="btnContinueDelComm" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueDelComm_OnClick" />
    </dramwind:Dialog>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdComentarios" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="NumeroPartida" HeaderText="<%$ Resources:SupplyTrack, ItemNumber %>" />
            <asp:TemplateField><ItemTemplate>
                <asp:HiddenField ID="hdIdPartida" runat="server" Value='<%# Eval("IdPartida") %>' />
                <asp:UpdatePanel ID="updAddNote" runat="server"><ContentTemplate>
                <asp:Repeater ID="RptComentariosCabecera" runat="server" OnItemCommand="RptComentariosCabecera_OnItemCommand">
                    <ItemTemplate>
                        <asp:HiddenField ID="hdIdPedimentoNote" runat="server" Value='<%# Eval("IdNote") %>' />
                        <asp:TextBox ID="TextBoxComment" runat="server" Text='<%# Eval("Note") %>' />
                        <asp:LinkButton ID="lkbDeleteNote" runat="server" CommandName="Delete" CommandArgument='<%# Eval("IdNote") %>' Text="x" CausesValidation="false" />
                    </ItemTemplate>
                </asp:Repeater>
                <asp:TextBox ID="TextBoxNote" runat="server" />
                <asp:RequiredFieldValidator ID="reqComments" runat="server" ControlToValidate="TextBoxNote" ValidationGroup="valComments" Enabled="false" Text="*" />
                    <asp:Button ID="btnAddNote" runat="server" Text="+" OnClick="grdComentarios_RowCommand" CausesValidation="false" />
                </ContentTemplate></asp:UpdatePanel>
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnEliminarTodoComentarios" Text="<%$ Resources:SupplyTrack, DeleteAllComments %>" runat="server" OnClientClick="dlgConfirmarEliminarComentarios.Open(); return false;" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</form>
</body>
</html>
