<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.Monedas" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="oboulist" Namespace="Obout.ListBox" Assembly="Obout" %>
<%-- Monedas (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<%-- It stands alone (no master page), as its code finds udpMessages on the page itself (the return script to the page
     that opened it with ActCatalogo). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title>
    <link href="~/WEB/Resources/Autocomplete/jquery.ui.css" rel="stylesheet" type="text/css" />
</head>
<body>
<script src="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.ui.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/WEB/Resources/Scripts/SupplyTrack.js") %>" type="text/javascript"></script>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNuevo_Click" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" CausesValidation="false" OnClick="btnClearFields_Click" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpFields" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameSpanish %>" /> <asp:TextBox ID="txtNombre" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombre" runat="server" ControlToValidate="txtNombre" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameEnglish %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="reqName" runat="server" ControlToValidate="txtName" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ControlToValidate="txtDescription" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumericISO %>" /> <asp:TextBox ID="txtISONumerico" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ISO2 %>" /> <asp:TextBox ID="txtISO2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ISO3 %>" /> <asp:TextBox ID="txtISO3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:UpdatePanel ID="udpCountries" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <oboulist:ListBox ID="lstPaises" runat="server" />
    <asp:Button ID="btnAgregarPais" Text="<%$ Resources:SupplyTrack, AddCountry %>" runat="server" CausesValidation="false" OnClick="btnAgregarPais_Click" />
    <asp:Button ID="btnQuitarPais" Text="<%$ Resources:SupplyTrack, RemoveCountry %>" runat="server" CausesValidation="false" OnClick="btnQuitarPais_Click" />
    <asp:Button ID="btnQuitarPaises" Text="<%$ Resources:SupplyTrack, RemoveCountries %>" runat="server" CausesValidation="false" OnClick="btnQuitarPaises_Click" />
    <oboulist:ListBox ID="lstPaisesMoneda" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnBuscar_Click" />
    <asp:UpdatePanel ID="udpGrdMonedas" runat="server" UpdateMode="Conditional" OnLoad="udpGrdMonedas_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblResultado" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdMonedas" runat="server" AutoGenerateColumns="false" DataKeyField="IdCatalogo" OnSelectedIndexChanged="grdMonedas_SelectedIndexChanged" OnItemCreated="grdMonedas_ItemCreated">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton Text="<%$ Resources:SupplyTrack, Select %>" runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="ISONumerico" />
            <asp:BoundColumn DataField="ISO3" />
            <asp:BoundColumn DataField="ISO2" />
            <asp:BoundColumn DataField="Activo" Visible="false" />
            <asp:BoundColumn DataField="CodigosAduana" />
            <asp:BoundColumn DataField="OtrosCodigos" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
<script type="text/javascript">
function closePage(idDominio) { stRefreshOpener(); }
</script>
</form>
</body>
</html>
