<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultarPartes" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%-- ConsultarPartes (module 07): search of the company's parts, models and services by number, description, supplier,
     country and plant fraction; the grid lists what is found (a row opens the part). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<%-- the page finds its update panels with Page.FindControl, so it holds its form itself (no master page) --%>
<form id="ConsultarPartes" runat="server">
<script src="../WEB/Resources/Scripts/SupplyTrack.js" type="text/javascript"></script>
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <asp:LinkButton ID="lnkNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:LinkButton ID="lnkConsulta" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td><td id="tdCeldaDer" runat="server"></td></tr></table>
    <table id="trInterface" runat="server"><tr><td>
        <asp:Label ID="lblTitulo" runat="server" />
        <asp:Button ID="ButtonNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="ButtonNuevo_Click" CausesValidation="false" />
        <asp:Button ID="ButtonConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="ButtonConsultar_Click" CausesValidation="false" />
    </td></tr></table>
    <table id="tblContenido" runat="server"><tr><td></td></tr></table>
        <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="ButtonNuevo_Click" CausesValidation="false" />
        <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
        <asp:UpdatePanel ID="udpFields" runat="server" OnLoad="udpFields_Load"><ContentTemplate>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:RadioButtonList ID="radTipo" runat="server" AutoPostBack="true" OnSelectedIndexChanged="radTipo_SelectedIndexChanged">
                <asp:ListItem Value="Parte" Selected="True" /><asp:ListItem Value="Modelo" /><asp:ListItem Value="Servicio" />
            </asp:RadioButtonList>
            <asp:Label ID="lblNumeroParte" runat="server" />
            <input type="text" id="txtNumeroParte" runat="server" />
            <input type="text" id="txtNumeroParteProvedor" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcionEspanol" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescripcionIngles" runat="server" />
            <div id="lbl1" runat="server"></div>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PlantTariffItem %>" /> <asp:TextBox ID="txtFraccionPlanta" runat="server" />
            <div id="lbl2" runat="server"></div>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" />
            <asp:Label ID="lblProveedorCliente" runat="server" />
            <input type="hidden" id="txtIdProveedorCliente" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <asp:TextBox ID="txtProveedor" runat="server" />
            <asp:Label ID="lblProveedorNombre" runat="server" />
            <asp:Button ID="btnValidarProveedor" Text="<%$ Resources:SupplyTrack, ValidateSupplier %>" runat="server" OnClick="buttonValidarEntidad_Click" CausesValidation="false" />
            <input type="button" id="btnProveedores" value="<%$ Resources:SupplyTrack, Suppliers %>" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
        </ContentTemplate></asp:UpdatePanel>
        <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate>
            <asp:Label ID="lblMensajesEntidad" runat="server" />
        </ContentTemplate></asp:UpdatePanel>
        <asp:Button ID="btnBusqueda" Text="<%$ Resources:SupplyTrack, SearchFem %>" runat="server" OnClick="btnBusqueda_Click" />
        <asp:CustomValidator ID="custValidator" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" />
        <asp:CustomValidator ID="cusError" runat="server" />
        <asp:ValidationSummary ID="valError" runat="server" />
        <asp:UpdatePanel ID="udpGrid" runat="server" UpdateMode="Conditional" OnLoad="udpGrid_Load"><ContentTemplate>
            <asp:Label ID="lblMensajes2" runat="server" />
            <asp:DataGrid ID="grdPartes" runat="server" AutoGenerateColumns="false" DataKeyField="IdParte" OnSelectedIndexChanged="grdPartes_SelectedIndexChanged">
                <Columns>
                    <asp:ButtonColumn CommandName="Select" Text="<%$ Resources:SupplyTrack, Select %>" />
                    <asp:BoundColumn Visible="false" DataField="IdParte" />
                    <asp:BoundColumn DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
                    <asp:BoundColumn DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" />
                    <asp:BoundColumn DataField="DescParteIngles" HeaderText="<%$ Resources:SupplyTrack, PartDescriptionEng %>" />
                    <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnImage" Text="<%$ Resources:SupplyTrack, Image %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
                </Columns>
            </asp:DataGrid>
        </ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
