<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConsultarCI" %>
<%-- ConsultarCI (module 22): the search of the letters of instructions; the instructions received and those made by the
     user, each letter under a heading row, with their progress (RegistrarAvancesCI adds some) --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <input type="button" id="btnNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="btnConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Label ID="lblTitulo" runat="server" />
    <input type="button" id="ButtonNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="ButtonConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <input type="button" id="btnNuevaCI" value="<%$ Resources:SupplyTrack, NewInstructionLetter %>" runat="server" />
    <asp:Button ID="btnNuevaBusqueda" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNuevaBusqueda_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:DropDownList ID="cboTipoEntidad" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboTipoEntidad_SelectedIndexChanged" />
    <div id="lblDatosUbicacion" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Entity %>" /> <asp:DropDownList ID="cboEntidad" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboEntidad_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:DropDownList ID="cboUbicacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboUbicacion_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Number %>" /> <asp:TextBox ID="txtNumero" runat="server" />
    <asp:RegularExpressionValidator ID="regNumero" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtNumero" ValidationExpression="\d+" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:CheckBoxList ID="chklEstatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:DropDownList ID="cboTipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <dramcale:Calendar ID="CalendarFecIni" runat="server" />
    <asp:CompareValidator ID="compFechaInicial" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaInicial" Operator="DataTypeCheck" Type="Date" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="txtFechaInicial" ControlExtender="MaskedEditExtender1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
    <dramcale:Calendar ID="CalendarFecFin" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlToValidate="txtFechaFinal" ControlExtender="MaskedEditExtender2" />
    <asp:CompareValidator ID="compFechaFinal" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaFinal" Operator="DataTypeCheck" Type="Date" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <asp:Label ID="lblResultado" runat="server" />
    <asp:DataGrid ID="grdInstruccionesRecibidas" runat="server" AutoGenerateColumns="false" DataKeyField="IdInstruccion">
        <Columns>
            <asp:TemplateColumn>
                <ItemTemplate>
                    <asp:Label ID="lblInstruccionR" runat="server" Text='<%# Eval("Instruccion") %>' /> <%# DescripcionEstatus(Eval("Estatus")) %> <asp:HyperLink ID="lnkAgregar" runat="server" />
                    <asp:Repeater ID="repAvancesR" runat="server" DataSource='<%# GetChildView(Container.DataItem, "AvancesRXInstruccion") %>'>
                        <ItemTemplate><div><%# Eval("Fecha") %> <%# Eval("Registro") %> <%# Eval("Avance") %> <%# Eval("Nota") %> <asp:HyperLink ID="lnkReferenciaR" runat="server" Text='<%# Eval("Referencia") %>' NavigateUrl='<%# Eval("IdReferencia") %>' /><input type="hidden" id="txtTipoReferenciaR" runat="server" value='<%# Eval("TipoReferencia") %>' /></div></ItemTemplate>
                    </asp:Repeater>
                </ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="Numero" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
            <asp:BoundColumn DataField="Estatus" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
        </Columns>
    </asp:DataGrid>
    <asp:DataGrid ID="grdInstruccionesGeneradas" runat="server" AutoGenerateColumns="false" DataKeyField="IdInstruccion">
        <Columns>
            <asp:TemplateColumn>
                <ItemTemplate>
                    <asp:Label ID="lblInstruccionG" runat="server" Text='<%# Eval("Instruccion") %>' /> <%# DescripcionEstatus(Eval("Estatus")) %> <asp:LinkButton ID="lnkCerrar" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" CommandName="Cerrar" />
                    <asp:Repeater ID="repAvancesG" runat="server" DataSource='<%# GetChildView(Container.DataItem, "AvancesGXInstruccion") %>'>
                        <ItemTemplate><div><%# Eval("Fecha") %> <%# Eval("Registro") %> <%# Eval("Avance") %> <%# Eval("Nota") %> <asp:HyperLink ID="lnkReferenciaG" runat="server" Text='<%# Eval("Referencia") %>' NavigateUrl='<%# Eval("IdReferencia") %>' /><input type="hidden" id="txtTipoReferenciaG" runat="server" value='<%# Eval("TipoReferencia") %>' /></div></ItemTemplate>
                    </asp:Repeater>
                </ItemTemplate>
            </asp:TemplateColumn>
            <asp:BoundColumn DataField="Numero" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
            <asp:BoundColumn DataField="Estatus" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
        </Columns>
    </asp:DataGrid>
    <asp:ValidationSummary ID="val" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <input type="hidden" id="txtAreaVisible" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
