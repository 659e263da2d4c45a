<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.Accesos" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%-- Accesos: users and profiles (groups) and what each may open: pick Usuarios or Perfiles, select a row, then add or remove
     its profiles/users and its objects (pages and rights of GT_OBJECTS). The grid's events are wired in the code. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Label ID="Label6" runat="server" />
    <div id="lblLinkRegreso" runat="server"></div>
    <table width="100%">
    <tr>
    <td id="tdCeldaIzq" runat="server" valign="top"></td>
    <td valign="top">
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <input type="button" id="btnInviteCollaborate" value="<%$ Resources:SupplyTrack, InviteCollaborate %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, View %>" /> <asp:RadioButtonList ID="rbList" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rbList_SelectedIndexChanged" />
    <asp:CheckBox ID="cheActivo" runat="server" AutoPostBack="true" Checked="true" OnCheckedChanged="cheActivo_CheckedChanged" />
    <asp:Button ID="btnShowFilter" Text="Show filter" runat="server" OnClick="btnShowFilter_Click" CausesValidation="false" />
    <asp:Button ID="btnUndoFilter" Text="Undo filter" runat="server" OnClick="btnUndoFilter_Click" CausesValidation="false" />
    <asp:Button ID="btnVerTodos" Text="<%$ Resources:SupplyTrack, ViewAll %>" runat="server" OnClick="lnkVerTodos_Click" CausesValidation="false" />
    <asp:Button ID="btnVerUsuariosEntidad" Text="Ver usuarios entidad" runat="server" OnClick="lnkVerUsuariosEntidad_Click" CausesValidation="false" />
    <asp:Button ID="btnRegresarUbicacion" Text="Regresar ubicacion" runat="server" OnClick="lnkRegresarUbicacion_Click" CausesValidation="false" />
    <input type="hidden" id="txtDesplegar" runat="server" />
    <input type="hidden" id="txtNuevo" runat="server" />
    <input type="hidden" id="txtTodos" runat="server" />
    <asp:Label ID="lblUserError" runat="server" />
    <asp:CustomValidator ID="custValNuevo" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:UpdatePanel ID="updGrid" runat="server"><ContentTemplate>
    <asp:DataGrid ID="grdItems" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="15"
        OnSelectedIndexChanged="grdItems_SelectedIndexChanged">
        <Columns>
            <asp:BoundColumn DataField="mId" Visible="false" ReadOnly="true" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Name %>">
                <ItemTemplate><asp:Label ID="Label1" runat="server" Text='<%# Eval("nombre") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtNombreGrid" runat="server" Text='<%# Eval("nombre") %>' />
                    <asp:RequiredFieldValidator ID="reqNombreGrid" runat="server" ControlToValidate="txtNombreGrid" ErrorMessage="*" /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtusername" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, EMail %>">
                <ItemTemplate><%# Eval("Email") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtEmailGrid" runat="server" Text='<%# Eval("Email") %>' />
                    <asp:RequiredFieldValidator ID="reqEmail" runat="server" ControlToValidate="txtEmailGrid" ErrorMessage="*" />
                    <asp:RequiredFieldValidator ID="reqDescripcionGridEn" runat="server" ControlToValidate="txtDescripcionGridEn" ErrorMessage="*" /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtEmail" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn>
                <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Profile %>" /> <asp:DropDownList ID="drpProfiles" runat="server" /></EditItemTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Description %>">
                <ItemTemplate><%# Eval("descripcion") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtDescripcionGrid" runat="server" Text='<%# Eval("descripcion") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtnombre" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Name %>">
                <ItemTemplate><%# Eval("Name") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtNombreGridEn" runat="server" Text='<%# Eval("Name") %>' />
                    <asp:RequiredFieldValidator ID="reqNombreGridEn" runat="server" ControlToValidate="txtNombreGridEn" ErrorMessage="*" /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtusernameEn" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Description %>">
                <ItemTemplate><%# Eval("Description") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtDescripcionGridEn" runat="server" Text='<%# Eval("Description") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtnombreEn" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Code %>">
                <ItemTemplate><%# Eval("Code") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtCodeGrid" runat="server" Text='<%# Eval("Code") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtCode" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Telephone %>">
                <ItemTemplate><%# Eval("Telefono") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtTelefonoGrid" runat="server" Text='<%# Eval("Telefono") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtTelefono" runat="server" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="IdiomaNotificacion" HeaderText="<%$ Resources:SupplyTrack, NotificationLanguage %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, NotificationLanguage %>">
                <ItemTemplate><%# string.Concat(Eval("IdiomaNotificacion")) == "es" ? GetGlobalResourceObject("SupplyTrack", "Spanish") : string.Concat(Eval("IdiomaNotificacion")) == "en" ? GetGlobalResourceObject("SupplyTrack", "English") : Eval("IdiomaNotificacion") %></ItemTemplate>
                <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotificationLanguage %>" /> <asp:DropDownList ID="cboIdiomaNotificacion" runat="server"><asp:ListItem Value="es" Text="Español" /><asp:ListItem Value="en" Text="English" /></asp:DropDownList></EditItemTemplate>
                <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotificationLanguage %>" /> <asp:DropDownList ID="ddlIdiomaNotificacion" runat="server"><asp:ListItem Value="" Text="(---)" /><asp:ListItem Value="es" Text="Español" /><asp:ListItem Value="en" Text="English" /></asp:DropDownList></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, EmployeeNumber %>">
                <ItemTemplate><%# Eval("NumeroEmpleado") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtEmployeeGrid" runat="server" Text='<%# Eval("NumeroEmpleado") %>' /></EditItemTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn />
            <asp:ButtonColumn CommandName="Select" />
            <asp:TemplateColumn>
                <ItemTemplate><asp:Button ID="btnEdit" runat="server" CommandName="Edit" CausesValidation="false" Text="..." /></ItemTemplate>
                <EditItemTemplate><asp:Button ID="Actualizar" runat="server" CommandName="Update" Text="&#10003;" />
                    <asp:Button ID="Cancelar" runat="server" CommandName="Cancel" CausesValidation="false" Text="X" /></EditItemTemplate>
                <FooterTemplate><asp:LinkButton ID="filtrar" Text="Filtrar" runat="server" CommandName="Filter" CausesValidation="false" /></FooterTemplate>
            </asp:TemplateColumn>
            <asp:TemplateColumn>
                <ItemTemplate><asp:LinkButton ID="Desactivar" Text="Desactivar" runat="server" CommandName="Delete" CausesValidation="false" />
                    <asp:Button ID="btnDelete" runat="server" CommandName="Delete" CausesValidation="false" Text="X" /></ItemTemplate>
                <EditItemTemplate><asp:LinkButton ID="Desactivar" Text="Desactivar" runat="server" CommandName="Delete" CausesValidation="false" />
                    <asp:Button ID="btnDelete" runat="server" CommandName="Delete" CausesValidation="false" Text="X" /></EditItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="NoBorrable" Visible="false" />
            <asp:BoundColumn DataField="Active" Visible="false" />
            <asp:ButtonColumn CommandName="Ligar" />
        </Columns>
    </asp:DataGrid>
    <table id="tblEmptyData" runat="server"><tr><td></td></tr></table>
    </ContentTemplate><Triggers><asp:PostBackTrigger ControlID="grdItems" /></Triggers></asp:UpdatePanel>
    <asp:Label ID="lblAtributos" runat="server" />
    <asp:UpdatePanel ID="updAttributes" runat="server"><ContentTemplate>
    <table>
        <tr id="trAtributos6" runat="server"><td></td></tr>
        <tr id="trAtributos7" runat="server"><td><asp:ListBox ID="lstRelEntidadesXUsuario" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstRelEntidadesXUsuario_SelectedIndexChanged" /></td></tr>
        <tr id="trAtributos8" runat="server"><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Locations %>" /> <asp:ListBox ID="lstUbicaciones" runat="server" /></td></tr>
        <tr id="trAtributos9" runat="server"><td></td></tr>
        <tr id="trAtributos10" runat="server"><td></td></tr>
        <tr id="trAtributos1" runat="server"><td><asp:Label ID="lblGruposUsuarios" runat="server" /></td><td><asp:Label ID="lblGruposUsuariosTiene" runat="server" /></td></tr>
        <tr id="trAtributos2" runat="server">
            <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GroupUsers %>" /> <asp:ListBox ID="lstUsuarioGrupo" runat="server" /></td>
            <td><asp:Button ID="btnAgregaUsuarioGrupo" runat="server" Text="&#8594;" OnClick="btnAgregaUsuarioGrupo_Click" CausesValidation="false" />
                <asp:CustomValidator ID="custValAgregaUsuarioGrupo" runat="server" />
                <asp:Button ID="btnEliminaUsuariogrupo" runat="server" Text="&#8592;" OnClick="btnEliminaUsuariogrupo_Click" CausesValidation="false" />
                <asp:CustomValidator ID="cutValEliminaUsuarioGrupo" runat="server" /></td>
            <td><asp:UpdatePanel ID="updGroups" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GroupUsers %>" /> <asp:ListBox ID="lstRelUsuarioGrupo" runat="server" /></ContentTemplate></asp:UpdatePanel></td></tr>
        <tr id="trAtributos3" runat="server"><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Objects %>" /> <asp:DropDownList ID="dropObjetos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="dropObjetos_SelectedIndexChanged" /></td>
            <td><asp:Label ID="lblAtributosTiene" runat="server" /></td></tr>
        <tr id="trAtributos4" runat="server">
            <td><asp:UpdatePanel ID="updObjects" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Objects %>" /> <asp:ListBox ID="lstObjetos" runat="server" /></ContentTemplate></asp:UpdatePanel></td>
            <td><asp:Button ID="btnAgregaObjeto" runat="server" Text="&#8594;" OnClick="btnAgregaObjeto_Click" CausesValidation="false" />
                <asp:CustomValidator ID="custValAgregaObjeto" runat="server" />
                <asp:Button ID="btnEliminaObjeto" runat="server" Text="&#8592;" OnClick="btnEliminaObjeto_Click" CausesValidation="false" />
                <asp:CustomValidator ID="custValEliminaObjeto" runat="server" /></td>
            <td><asp:UpdatePanel ID="updRelatedObjects" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RelatedObjects %>" /> <asp:ListBox ID="lstRelObjetos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstRelObjetos_SelectedIndexChanged" /></ContentTemplate></asp:UpdatePanel></td></tr>
        <tr id="trAtributos5" runat="server"><td>
            <asp:UpdatePanel ID="updPermissions" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Permissions %>" /> <asp:CheckBoxList ID="chelPermisos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="chelPermisos_SelectedIndexChanged" /></ContentTemplate></asp:UpdatePanel></td></tr>
        <tr id="trAtributos11" runat="server">
            <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeTransport %>" /> <asp:ListBox ID="lstTypeTransport" runat="server" /></td>
            <td><asp:Button ID="AgregarUsuarioTipoTransporte" runat="server" Text="&#8594;" OnClick="btnAgregaUsuarioTransporte_Click" CausesValidation="false" />
                <asp:CustomValidator ID="CustomValidator1" runat="server" />
                <asp:Button ID="EliminarUsuerioTipoTransporte" runat="server" Text="&#8592;" OnClick="btnEliminaUsuarioTransporte_Click" CausesValidation="false" />
                <asp:CustomValidator ID="CustomValidator2" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" /></td>
            <td><asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate><asp:ListBox ID="ListBox2" runat="server" /></ContentTemplate></asp:UpdatePanel></td></tr>
    </table>
    </ContentTemplate></asp:UpdatePanel>
    </td>
    <td id="tdCeldaDer" runat="server" valign="top"></td>
    </tr>
    </table>
</asp:Content>
