<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConsultarTabuladores" %>
<%-- ConsultarTabuladores: a logistic route's freight rate tables (clsRutasLogisticas.ConsultarTabulador) by entity, transport supplier, equipment, cargo type, service and currency, or by reference --%>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpPage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="btnConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblTipoTransporte" runat="server" />
    <asp:Label ID="lblNumero" runat="server" />
    <asp:Label ID="lblDistancia" runat="server" />
    <asp:DataGrid ID="grdRuta" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
            <asp:BoundColumn DataField="Codigos" HeaderText="<%$ Resources:SupplyTrack, Codes %>" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" />
            <asp:BoundColumn DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" />
            <asp:BoundColumn DataField="Puerto" HeaderText="<%$ Resources:SupplyTrack, Port %>" />
            <asp:BoundColumn DataField="CP" HeaderText="<%$ Resources:SupplyTrack, CP %>" />
        </Columns>
    </asp:DataGrid>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:DropDownList ID="cboTipoEntidad" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboTipoEntidad_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Entity %>" /> <asp:DropDownList ID="cboEntidad" runat="server" />
    <asp:CustomValidator ID="custEntidad" runat="server" />
    <asp:ValidationSummary ID="Validationsummary1" runat="server" />
    <asp:Button ID="btnContinuar" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinuar_Click" />
    <input type="button" id="btnCancelarNuevo" value="<%$ Resources:SupplyTrack, CancelNew %>" runat="server" />
    <input type="radio" id="radReferencia" runat="server" name="radReferencia" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReferenceNumber %>" /> <asp:TextBox ID="txtNumeroReferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityTypes %>" /> <asp:DropDownList ID="cboTiposEntidad" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboTiposEntidad_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Entities %>" /> <asp:DropDownList ID="cboEntidades" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboEntidades_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSuppliers %>" /> <asp:DropDownList ID="cboProveedoresTransporte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipments %>" /> <asp:DropDownList ID="cboEquipos" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoType %>" /> <asp:DropDownList ID="cboTipoCarga" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Service %>" /> <asp:DropDownList ID="cboServicio" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="cboMoneda" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <input type="button" id="btnNuevoTabulador" value="<%$ Resources:SupplyTrack, NewTabulator %>" runat="server" />
    <asp:Button ID="btnNuevaBusqueda" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNuevaBusqueda_Click" CausesValidation="false" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <input type="button" id="btnRutas" value="<%$ Resources:SupplyTrack, Routes %>" runat="server" />
    <asp:Label ID="lblResultado" runat="server" />
    <table id="tblTabuladores" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdTabuladores" runat="server" AutoGenerateColumns="false" DataKeyField="IdTabulador" AllowPaging="true" OnSelectedIndexChanged="grdTabuladores_SelectedIndexChanged">
        <Columns>
            <asp:ButtonColumn CommandName="Select" DataTextField="NumReferencia" />
            <asp:BoundColumn DataField="ProveedorTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportSupplier %>" />
            <asp:BoundColumn DataField="Equipo" HeaderText="<%$ Resources:SupplyTrack, Equipment %>" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundColumn DataField="MontoMinimo" />
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="cust" runat="server" />
    <input type="hidden" id="txtAreaVisible" runat="server" />
    <input type="hidden" id="txtTipoConsulta" runat="server" />
    <input type="button" id="btnRuta" value="<%$ Resources:SupplyTrack, Route %>" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
