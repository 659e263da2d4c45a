<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConsultarRutaLogistica" %>
<%-- ConsultarRutaLogistica: search of logistic routes (clsRutasLogisticas) by transport type, ports, cities and number; a new route's transport type --%>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPort" Src="~/WEB/UserControls/SupplyTrackSearchPort.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Label ID="lblTitulo" runat="server" />
    <input type="button" id="ButtonNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="ButtonConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeTransport %>" /> <asp:DropDownList ID="cboTipoTransporte" runat="server" />
    <input type="button" id="btnContinuar" value="<%$ Resources:SupplyTrack, Continue %>" runat="server" onclick="var c = document.querySelector('select[id$=cboTipoTransporte]'); location.href = 'RutasLogisticas.aspx?IdTipoTransporte=' + c.value + '&amp;TipoTransporte=' + encodeURIComponent(c.options[c.selectedIndex].text);" />
    <input type="button" id="btnCancelarNuevo" value="<%$ Resources:SupplyTrack, CancelNew %>" runat="server" />
    <input type="button" id="btnNuevaRuta" value="<%$ Resources:SupplyTrack, NewRoute %>" runat="server" />
    <asp:Button ID="btnNuevaBusqueda" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNuevaBusqueda_Click" CausesValidation="false" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" visible="false" />
    <asp:UpdatePanel ID="udpPage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportTypes %>" /> <asp:DropDownList ID="cboTiposTransporte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Number %>" /> <asp:TextBox ID="txtNumero" runat="server" />
    <table><tr id="trPaises" runat="server"><td></td></tr></table>
    <input type="hidden" id="txtIdPaisOrigen" runat="server" />
    <asp:Label ID="lblPaisOrigen" runat="server" />
    <input type="hidden" id="txtIdPaisDestino" runat="server" />
    <asp:Label ID="lblPaisDestino" runat="server" />
    <table><tr id="trCiudades" runat="server"><td></td></tr></table>
    <input type="hidden" id="txtIdCdOrigen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginCity %>" /> <asp:TextBox ID="txtCdOrigen" runat="server" />
    <input type="hidden" id="txtIdCdDestino" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationCity %>" /> <asp:TextBox ID="txtCdDestino" runat="server" />
    <script type="text/javascript">
    function rutaCiudad(box, hidden) {
        $('#' + box).autocomplete({
            source: function (request, response) {
                $.ajax({ url: '<%= ResolveUrl("~/Reportes/Autocomplete/Catalogos.asmx/GetListCity") %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                    data: JSON.stringify({ value: JSON.stringify({ Value: request.term }) }),
                    success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
                });
            },
            select: function (event, ui) { $('#' + hidden).val(ui.item.id); },
            change: function (event, ui) { if (!ui.item) { $(this).val(''); $('#' + hidden).val(''); } }
        });
    }
    rutaCiudad('<%= txtCdOrigen.ClientID %>', '<%= txtIdCdOrigen.ClientID %>');
    rutaCiudad('<%= txtCdDestino.ClientID %>', '<%= txtIdCdDestino.ClientID %>');
    </script>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Origin %>" /> <uc:SupplyTrackSearchPort ID="spOrigin" runat="server" OnValidated="ports_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Destination %>" /> <uc:SupplyTrackSearchPort ID="spDestination" runat="server" OnValidated="ports_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginZipCode %>" /> <asp:TextBox ID="txtCPOrigen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationZipCode %>" /> <asp:TextBox ID="txtCPDestino" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <input type="hidden" id="txtAreaVisible" runat="server" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblResultado" runat="server" />
    <asp:DataGrid ID="grdRutas" runat="server" AutoGenerateColumns="false" DataKeyField="IdRutaLogistica" AllowPaging="true" OnSelectedIndexChanged="grdRutas_SelectedIndexChanged">
        <Columns>
            <asp:ButtonColumn CommandName="Select" Text="&gt;" />
            <asp:BoundColumn DataField="Numero" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
            <asp:BoundColumn DataField="TipoTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
            <asp:BoundColumn DataField="Origen" HeaderText="<%$ Resources:SupplyTrack, Origin %>" />
            <asp:BoundColumn DataField="Via" />
            <asp:BoundColumn DataField="Destino" HeaderText="<%$ Resources:SupplyTrack, Destination %>" />
            <asp:TemplateColumn><ItemTemplate> <asp:Button ID="btnQuotation" Text="<%$ Resources:SupplyTrack, Quotation %>" runat="server" CommandName="Quotation" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdRutaLogistica" />
            <asp:BoundColumn DataField="Tabuladores" HeaderText="<%$ Resources:SupplyTrack, RateTables %>" />
            <asp:BoundColumn DataField="Tabuladores" HeaderText="<%$ Resources:SupplyTrack, RateTables %>" />
            <asp:BoundColumn DataField="IdRutaLogistica" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <asp:Label ID="lblTipoTransporte" runat="server" />
    <asp:DataGrid ID="grdRuta" runat="server" Visible="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:DropDownList ID="cboTipoEntidad" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Entity %>" /> <asp:DropDownList ID="cboEntidad" runat="server" />
    <asp:CustomValidator ID="custEntidad" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReferenceNumber %>" /> <asp:TextBox ID="txtNumeroReferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityTypes %>" /> <asp:DropDownList ID="cboTiposEntidad" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Entities %>" /> <asp:DropDownList ID="cboEntidades" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSuppliers %>" /> <asp:DropDownList ID="cboProveedoresTransporte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipments %>" /> <asp:DropDownList ID="cboEquipos" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoType %>" /> <asp:DropDownList ID="cboTipoCarga" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Service %>" /> <asp:DropDownList ID="cboServicio" runat="server" />
    <asp:DataGrid ID="grdTabuladores" runat="server" Visible="false" />
    <table id="tblEncabezado" runat="server"><tr><td></td></tr></table>
    <input type="radio" id="radReferencia" runat="server" name="radReferencia" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reference %>" />
    <input type="button" id="btnNuevoTabulador" value="<%$ Resources:SupplyTrack, NewTabulator %>" runat="server" />
    <input type="hidden" id="txtTipoConsulta" runat="server" />
    <input type="button" id="btnNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="btnConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" />
</asp:Content>
