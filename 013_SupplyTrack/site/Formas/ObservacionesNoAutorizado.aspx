<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/WEB/Masters/pop_MasterDefault.Master" Inherits="SupplyTrack.ObservacionesNoAutorizado" %>
<%-- ObservacionesNoAutorizado (?IdPrepedimento=N&Accion=L|E, from Prepedimento): the observations of a prepedimento not
     authorized (L: read and justify them) or the fields to reject with an observation each (E) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table id="Table2" runat="server"><tr><td><input type="button" id="btnClose" runat="server" onclick="window.close();" value="&#10007;" /></td></tr></table>
    <asp:Label ID="lblMesage" runat="server" />
    <table id="tblGrid" runat="server"><tr><td>
        <asp:DataGrid ID="grdRechazar" runat="server" AutoGenerateColumns="false" DataKeyField="Campo">
            <Columns>
                <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkSeleccionar" runat="server" /></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="Campo" Visible="false" />
                <asp:BoundColumn DataField="NombreCampo" />
                <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtObservaciones" runat="server" TextMode="MultiLine" Text='<%# Eval("Observaciones") %>' />
                    <asp:CustomValidator ID="custObservaciones" runat="server" Text="*" /></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="IdAuditoria" Visible="false" />
            </Columns>
        </asp:DataGrid>
    </td></tr></table>
    <table id="Table1" runat="server"><tr><td>
        <asp:DataGrid ID="grdObservaciones" runat="server" AutoGenerateColumns="false" DataKeyField="IdAuditoria">
            <Columns>
                <asp:BoundColumn DataField="NombreCampo" />
                <asp:BoundColumn DataField="Fecha" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
                <asp:BoundColumn DataField="Usuario" HeaderText="<%$ Resources:SupplyTrack, User %>" />
                <asp:TemplateColumn><ItemTemplate><%# Eval("Observaciones") %>
                    <asp:TextBox ID="txtJustificacion" runat="server" TextMode="MultiLine" Visible="false" />
                    <asp:RequiredFieldValidator ID="reqJustificacion" runat="server" ControlToValidate="txtJustificacion" Enabled="false" Text="*" /></ItemTemplate></asp:TemplateColumn>
                <asp:TemplateColumn><ItemTemplate>
                    <asp:LinkButton ID="lnkJustificar" runat="server" CommandName="Justificar" CausesValidation="false" Visible="false" Text="&#9998;" />
                    <asp:LinkButton ID="lnkAplicar" runat="server" CommandName="Aplicar" Visible="false" Text="&#10003;" />
                    <asp:LinkButton ID="lnkCancelar" runat="server" CommandName="Cancelar" CausesValidation="false" Visible="false" Text="&#10007;" /></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="IdAuditoriaPadre" Visible="false" />
                <asp:BoundColumn DataField="Campo" Visible="false" />
            </Columns>
        </asp:DataGrid>
    </td></tr></table>
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnApplyNotClosed" runat="server" OnClick="btnAplicar_Click" Visible="false" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
<script type="text/javascript">
function ShowWSLogError(message) { alert(message); }
// The rejection sent on to the customs broker's system once confirmed (the page's own ConfirmedSendPedimentoStatusToCustomBroker postback, as Prepedimento asks it)
function CallWSCustomBrokerSystem() { if (confirm('<%= GetGlobalResourceObject("SupplyTrack", "WantSendToCustomBroker") %>')) __doPostBack('ConfirmedSendPedimentoStatusToCustomBroker', ''); }
</script>
</asp:Content>
