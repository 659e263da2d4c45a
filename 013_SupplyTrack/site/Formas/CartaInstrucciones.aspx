<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.CartaInstrucciones" %>
<%-- CartaInstrucciones (module 22): a letter of instructions to a location of an entity (?IdCI= opens one), the users it
     is sent to and its instructions (the footer row adds one) --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackTimeZoneControl" Src="~/WEB/UserControls/SupplyTrackTimeZoneControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPagina" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <input type="button" id="btnConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:DropDownList ID="cboTipoEntidad" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboTipoEntidad_SelectedIndexChanged" />
    <asp:Label ID="lblNumero" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Entity %>" /> <asp:DropDownList ID="cboEntidad" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboEntidad_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <uc:SupplyTrackTimeZoneControl ID="tzcDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:DropDownList ID="cboUbicacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboUbicacion_SelectedIndexChanged" />
    <asp:CompareValidator ID="compUbicacion" runat="server" ControlToValidate="cboUbicacion" Operator="NotEqual" ValueToCompare="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:DropDownList ID="cboTipo" runat="server" />
    <asp:CompareValidator ID="compTipo" runat="server" ControlToValidate="cboTipo" Operator="NotEqual" ValueToCompare="-1" />
    <div id="lblDatosUbicacion" runat="server"></div>
    <input type="hidden" id="txtElaboro" runat="server" />
    <asp:Label ID="lblNombreElaboro" runat="server" />
    <div id="divUsuariosUbicacion" runat="server">
        <asp:DataGrid ID="grdUsuariosUbicacion" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Send %>"><ItemTemplate><asp:CheckBox ID="chkEnviar" runat="server" Checked='<%# Convert.ToBoolean(Eval("Enviar")) %>' /></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="Login" HeaderText="<%$ Resources:SupplyTrack, User %>" />
                <asp:BoundColumn DataField="UserName" HeaderText="<%$ Resources:SupplyTrack, UserName %>" />
                <asp:BoundColumn DataField="Email" HeaderText="<%$ Resources:SupplyTrack, EMail %>" />
            </Columns>
        </asp:DataGrid>
    </div>
    <asp:CustomValidator ID="custUsuarios" runat="server" />
    <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" Display="None" />
    <table id="tblGrid" runat="server"><tr><td>
        <asp:DataGrid ID="grdDetalleCI" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyField="IdInstruccion">
            <Columns>
                <asp:BoundColumn DataField="IdInstruccion" ReadOnly="true" Visible="false" />
                <asp:BoundColumn DataField="Numero" HeaderText="<%$ Resources:SupplyTrack, Number %>" ReadOnly="true" />
                <asp:TemplateColumn>
                    <ItemTemplate><%# Eval("Instruccion") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txtInstruccion" runat="server" TextMode="MultiLine" Text='<%# Eval("Instruccion") %>' /></EditItemTemplate>
                    <FooterTemplate><asp:TextBox ID="txtInstruccionNueva" runat="server" TextMode="MultiLine" /></FooterTemplate>
                </asp:TemplateColumn>
                <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Status %>">
                    <ItemTemplate><%# DescripcionEstatus(Eval("Estatus")) %> <asp:LinkButton ID="lnkEditar" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" CausesValidation="false" /></ItemTemplate>
                    <EditItemTemplate><asp:LinkButton ID="lnkActualizar" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" CausesValidation="false" /><asp:LinkButton ID="lnkCancelar" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate>
                    <FooterTemplate><asp:LinkButton ID="lnkAgregar" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="Agregar" /></FooterTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="Estatus" ReadOnly="true" Visible="false" />
                <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            </Columns>
        </asp:DataGrid>
    </td></tr></table>
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnEliminar_Click" CausesValidation="false" />
    <div id="lblProceso" runat="server"></div>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
