<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.Tabuladores" %>
<%-- Tabuladores: a freight rate table of a logistic route (clsRutasLogisticas.AplicarTabulador): supplier, equipment, cargo, units, validity, currency, its cost ranges and surcharges --%>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpPage" runat="server" UpdateMode="Conditional" OnLoad="udpPage_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="btnConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table><tr id="trRuta" runat="server"><td></td></tr></table>
    <img id="btnRuta" runat="server" alt="" />
    <div id="divRuta" runat="server"></div>
    <asp:Label ID="lblTipoTransporte" runat="server" />
    <input type="hidden" id="txtIdTipoTransporte" runat="server" />
    <input type="hidden" id="txtIdRuta" runat="server" />
    <asp:Label ID="lblNumero" runat="server" />
    <asp:Label ID="lblDistancia" runat="server" />
    <asp:Label ID="lblUMDistancia" runat="server" />
    <asp:Label ID="lblDistanciaUMTabulador" runat="server" />
    <asp:Label ID="lblUMTabulador" runat="server" />
    <table id="tblRuta" runat="server"><tr><td></td></tr></table>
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
    <table><tr id="trTabulador" runat="server"><td></td></tr></table>
    <img id="btnTabulador" runat="server" alt="" />
    <div id="divTabulador" runat="server"></div>
    <input type="hidden" id="txtIdEntidad" runat="server" />
    <asp:Label ID="lblEntidad" runat="server" />
    <input type="hidden" id="txtIdProveedor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSupplier %>" /> <asp:DropDownList ID="cboProveedorTransporte" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cboProveedorTransporte_SelectedIndexChanged" />
    <input type="button" id="btnProveedores" value="<%$ Resources:SupplyTrack, Suppliers %>" runat="server" />
    <asp:CustomValidator ID="custProveedor" runat="server" ValidationGroup="Tabulador" OnServerValidate="custProveedor_ServerValidate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipment %>" /> <asp:DropDownList ID="cboEquipo" runat="server" OnSelectedIndexChanged="cboEquipo_SelectedIndexChanged" />
    <input type="button" id="btnEquipos" value="<%$ Resources:SupplyTrack, Equipments %>" runat="server" />
    <asp:CompareValidator ID="cmvEquipo" runat="server" ValidationGroup="Tabulador" ControlToValidate="cboEquipo" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoType %>" /> <asp:DropDownList ID="cboTipoCarga" runat="server" />
    <input type="button" id="btnCarga" value="<%$ Resources:SupplyTrack, Load %>" runat="server" />
    <asp:CompareValidator ID="cmvTipoCarga" runat="server" ValidationGroup="Tabulador" ControlToValidate="cboTipoCarga" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitOfMeasureType %>" /> <asp:DropDownList ID="cboTipoUnidadMedida" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cboTipoUnidadMedida_SelectedIndexChanged" />
    <asp:CompareValidator ID="cmvTipoUnidadMedida" runat="server" ValidationGroup="Tabulador" ControlToValidate="cboTipoUnidadMedida" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RouteType %>" /> <asp:DropDownList ID="cboTipoRuta" runat="server" />
    <asp:CompareValidator ID="cmvTipoRuta" runat="server" ValidationGroup="Tabulador" ControlToValidate="cboTipoRuta" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitOfMeasurement %>" /> <asp:DropDownList ID="cboUC" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cboUC_SelectedIndexChanged" />
    <asp:CompareValidator ID="cmvUM" runat="server" ValidationGroup="Tabulador" ControlToValidate="cboUC" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Button ID="lnkSiguienteTab" runat="server" ValidationGroup="Tabulador" OnClick="lnkSiguienteTab_Click" />
    <table><tr id="trCostos" runat="server"><td></td></tr></table>
    <div id="divCostos" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReferenceNumber %>" /> <asp:TextBox ID="txtNumReferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtFecha" runat="server" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtFecha" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="cldOrderDate" runat="server" DatePickerMode="true" TextBoxId="txtFecha" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlExtender="meeDate" ControlToValidate="txtFecha" Text="*" />
    <asp:RequiredFieldValidator ID="reqFecha" runat="server" Enabled="false" ControlToValidate="txtFecha" Text="*" />
    <asp:CompareValidator ID="compFecha" runat="server" ControlToValidate="txtFecha" Operator="DataTypeCheck" Type="Date" ErrorMessage="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransitTime %>" /> <asp:TextBox ID="txtTiempoTransito" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TimeUnit %>" /> <asp:DropDownList ID="cboUMTiempo" runat="server" />
    <asp:CustomValidator ID="custTiempoTransito" runat="server" OnServerValidate="custTiempoTransito_ServerValidate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ServiceType %>" /> <asp:DropDownList ID="cboTipoServicio" runat="server" />
    <input type="button" id="btnServicio" value="<%$ Resources:SupplyTrack, Service %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Contract %>" /> <asp:DropDownList ID="cboContrato" runat="server" />
    <input type="button" id="btnContrato" value="<%$ Resources:SupplyTrack, Contract %>" runat="server" />
    <asp:CustomValidator ID="custContrato" runat="server" OnServerValidate="custContrato_ServerValidate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="cboMoneda" runat="server" />
    <input type="button" id="btnMoneda" value="<%$ Resources:SupplyTrack, Currency %>" runat="server" />
    <asp:CompareValidator ID="cmvMoneda" runat="server" ControlToValidate="cboMoneda" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RangeType %>" /> <asp:DropDownList ID="cboTipoRango" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cboTipoRango_SelectedIndexChanged" />
    <asp:CustomValidator ID="cuvTipoRango" runat="server" OnServerValidate="cuvTipoRango_ServerValidate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MinimumAmount %>" /> <asp:TextBox ID="txtMontoMinimo" runat="server" />
    <asp:CompareValidator ID="compMontoMinimo" runat="server" ControlToValidate="txtMontoMinimo" Operator="DataTypeCheck" Type="Double" ErrorMessage="*" />
    <asp:HiddenField ID="hdnActive" runat="server" Value="True" />
    <asp:Label ID="lblSelectRangeToAddCost" runat="server" />
    <table id="tblGrdCosts" runat="server"><tr><td>
    <asp:GridView ID="grdCostos" runat="server" DataSource='<%# Costs %>' AutoGenerateColumns="false" OnRowDeleting="grdCostos_RowDeleting" OnRowDataBound="grdCostos_RowDataBound">
        <Columns>
            <asp:TemplateField><ItemTemplate>
                <asp:HiddenField ID="hdnID" runat="server" Value='<%# Eval("Id") %>' />
                <asp:DropDownList ID="cboServicio" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cboServicio_SelectedIndexChanged" />
                <asp:CompareValidator ID="cmvServicio" runat="server" ControlToValidate="cboServicio" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
            </ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Annex %>" /> <asp:DropDownList ID="cboAnexo" runat="server" />
                <asp:CompareValidator ID="cmvAnexo" runat="server" ControlToValidate="cboAnexo" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
            </ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, From %>"><ItemTemplate><asp:TextBox ID="txtDe" runat="server" Text='<%# Eval("De") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, To %>"><ItemTemplate>
                <asp:TextBox ID="txtHasta" runat="server" Text='<%# Eval("Hasta") %>' />
                <asp:RequiredFieldValidator ID="rfvHastaToAddRange" runat="server" ControlToValidate="txtHasta" Enabled="false" ValidationGroup="AddRange" ErrorMessage="*" />
            </ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtCosto" runat="server" Text='<%# Eval("Costo") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnDelete" runat="server" CommandName="Delete" CausesValidation="false" Text="X" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnAgregarRango" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" ValidationGroup="AddRange" OnClick="btnAgregarRango_Click" />
    </td></tr></table>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdCargosExtra" runat="server" DataSource='<%# Surcharges %>' AutoGenerateColumns="false" OnRowDataBound="grdCargosExtra_RowDataBound" OnRowDeleting="grdCargosExtra_RowDeleting">
        <Columns>
            <asp:TemplateField><ItemTemplate>
                <asp:HiddenField ID="hdnID" runat="server" Value='<%# Eval("Id") %>' />
                <asp:DropDownList ID="cboCargoExtra" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cboCargoExtra_SelectedIndexChanged" />
            </ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Annex %>" /> <asp:DropDownList ID="cboAnexo" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" AutoPostBack="true" CausesValidation="false" OnSelectedIndexChanged="cboPais_SelectedIndexChanged" />
                <asp:CustomValidator ID="custPuerto" runat="server" />
            </ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtCargoExtra" runat="server" Text='<%# Eval("Costo") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:DropDownList ID="cboTipo" runat="server" AppendDataBoundItems="true" DataSource='<%# dtTiposCargo() %>' DataTextField="Nombre" DataValueField="Clave"><asp:ListItem Value="-1" Text="(------)" /></asp:DropDownList></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnDelete" runat="server" CommandName="Delete" CausesValidation="false" Text="X" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnAgregarCargoExtra" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAgregarCargoExtra_Click" />
    <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:Label ID="lblTotalFlete" runat="server" />
    <asp:CheckBox ID="chkValida" runat="server" />
    <asp:Label ID="lblTotalCargosExtra" runat="server" />
    <asp:Label ID="lblTotal" runat="server" />
    <asp:Button ID="btnCalcularTotal" Text="<%$ Resources:SupplyTrack, CalculateTotal %>" runat="server" OnClick="btnCalcularTotal_Click" />
    <table><tr id="trMostrarOcultarTodo" runat="server"><td></td></tr></table>
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <input type="button" id="btnRutas" value="<%$ Resources:SupplyTrack, Routes %>" runat="server" />
    <input type="hidden" id="txtDesplegarTab" runat="server" />
    <input type="hidden" id="txtDesplegarRutas" runat="server" />
    <input type="hidden" id="txtDesplegarCostos" runat="server" />
    <input type="hidden" id="txtIdCatalogo" runat="server" />
    <input type="hidden" id="txtCatalogo" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
