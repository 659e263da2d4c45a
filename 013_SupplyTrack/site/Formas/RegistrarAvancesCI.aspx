<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.RegistrarAvancesCI" %>
<%-- RegistrarAvancesCI (module 22): the progress of an instruction of a letter of instructions (popup of ConsultarCI,
     ?IdInstruccion=); the footer row adds one, a row is edited in place, the checked ones are deleted --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblNumero" runat="server" />
    <asp:Label ID="lblFecha" runat="server" />
    <asp:Label ID="lblEntidadUbicacion" runat="server" />
    <asp:Label ID="lblTipo" runat="server" />
    <asp:Label ID="lblEnviadaPor" runat="server" />
    <asp:Label ID="lblUbicacion" runat="server" />
    <asp:Label ID="lblEstatus" runat="server" />
    <asp:Label ID="lblInstruccion" runat="server" />
    <asp:DataGrid ID="grdAvances" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyField="IdAvance">
        <Columns>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Date %>">
                <ItemTemplate><%# Eval("Fecha") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtFecha" runat="server" Text='<%# Eval("FechaCorta") %>' /><asp:TextBox ID="txtHora" runat="server" Text='<%# Eval("Hora") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtFechaNueva" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Time %>" /> <asp:TextBox ID="txtHoraNueva" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Register %>">
                <ItemTemplate><%# Eval("Registro") %></ItemTemplate>
                <EditItemTemplate><%# Eval("Registro") %></EditItemTemplate>
                <FooterTemplate><asp:Label ID="lblRegistroNuevo" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn>
                <ItemTemplate><%# Eval("Avance") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtAvance" runat="server" Text='<%# Eval("Avance") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtAvanceNuevo" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn>
                <ItemTemplate><%# Eval("Nota") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtNota" runat="server" Text='<%# Eval("Nota") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtNotaNueva" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Reference %>">
                <ItemTemplate><%# DescripcionTipoReferencia(Eval("TipoReferencia")) %> <%# Eval("Referencia") %> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate>
                <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReferenceType %>" /> <asp:DropDownList ID="cboTipoReferencia" runat="server" DataSource='<%# dtTiposReferencia() %>' DataValueField="Tipo" DataTextField="Descripcion" /><asp:TextBox ID="txtReferencia" runat="server" Text='<%# Eval("Referencia") %>' /><input type="hidden" id="txtIdReferencia" runat="server" value='<%# Eval("IdReferencia") %>' /><asp:CustomValidator ID="custReferencia" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" /></EditItemTemplate>
                <FooterTemplate><asp:DropDownList ID="cboTipoReferenciaNuevo" runat="server" DataSource='<%# dtTiposReferencia() %>' DataValueField="Tipo" DataTextField="Descripcion" /><asp:TextBox ID="txtReferenciaNuevo" runat="server" /><input type="hidden" id="txtIdReferenciaNuevo" runat="server" /><asp:CustomValidator ID="custReferenciaNuevo" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn>
                <ItemTemplate><asp:LinkButton ID="lnkEditar" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" CausesValidation="false" /></ItemTemplate>
                <EditItemTemplate><asp:LinkButton ID="lnkActualizar" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:LinkButton ID="lnkCancelar" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate>
                <FooterTemplate><asp:LinkButton ID="lnkAgregar" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="Agregar" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="TipoReferencia" ReadOnly="true" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnEliminar_Click" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" onclick="window.close();" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
</asp:Content>
