<%@ Page Language="C#" AutoEventWireup="true" Inherits="Supply.Forms.Entidades" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%-- Entidades (module 21). It stands alone, as its code finds updGrid on the page itself (the popup's return script); a
     listed entity's Seleccionar posts back without the new entity's validators (a template link: Mono's ButtonColumn
     renders every link with validation). 
     The business line button opens the catalogue popup, whose new entry posts back as 49 and is picked; the
     country, state and city buttons stay hidden: a country added there has no code (VerificarPais reads it), a state or
     city would have no parent. --%>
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
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <asp:UpdatePanel ID="udpEntity" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Label ID="lblEntidad" runat="server" />
    <input type="hidden" id="txtConectando" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="btnConsultar_Click" CausesValidation="false" />
    <asp:Button ID="bntNuevaBusqueda" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="bntNuevaBusqueda_Click" CausesValidation="false" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <table><tr id="trTipos" runat="server"><td>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:RadioButtonList ID="radlTiposEntidades" runat="server" AutoPostBack="true" OnSelectedIndexChanged="radlTiposEntidades_SelectedIndexChanged">
        <asp:ListItem Value="U" Text="<%$ Resources:SupplyTrack, UENS %>" />
    </asp:RadioButtonList>
    </td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityNumber %>" /> <asp:TextBox ID="txtNumeroEntidad" runat="server" />
    <asp:Label ID="lblNumeroEntidad" runat="server" />
    <asp:RequiredFieldValidator ID="reqNumeroEntidad" runat="server" ControlToValidate="txtNumeroEntidad" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CorporateNumber %>" /> <asp:TextBox ID="txtNumeroCorporativo" runat="server" />
    <table><tr id="trNombreCorto" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShortName %>" /> <asp:TextBox ID="txtNombreCorto" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombreCorto" runat="server" ControlToValidate="txtNombreCorto" />
    <input type="text" id="txtRazonSocial" runat="server" />
    <asp:RequiredFieldValidator ID="reqRazonSocial" runat="server" ControlToValidate="txtRazonSocial" />
    <table><tr id="tr1" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address %>" /> <asp:TextBox ID="txtDir1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Street %>" /> <asp:TextBox ID="txtStreet" runat="server" />
    <asp:RequiredFieldValidator ID="rfvStreet" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtStreet" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExteriorNumber %>" /> <asp:TextBox ID="txtNumExt" runat="server" />
    <asp:RequiredFieldValidator ID="rfvNumExt" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtNumExt" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InteriorNumber %>" /> <asp:TextBox ID="txtNumInt" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Neighborhood %>" /> <asp:TextBox ID="txtNeighbord" runat="server" />
    <asp:RequiredFieldValidator ID="reqDir1" runat="server" ControlToValidate="txtDir1" />
    <table><tr id="tr2" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Address2 %>" /> <asp:TextBox ID="txtDir2" runat="server" />
    <table><tr id="tr3" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboPais_SelectedIndexChanged" />
    <input type="button" id="btnPais" value="<%$ Resources:SupplyTrack, Country %>" runat="server" visible="false" />
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="cboPais" Operator="DataTypeCheck" Type="String" />
    <asp:UpdatePanel ID="updStates" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="cboEstado" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboEstado_SelectedIndexChanged" />
    <input type="button" id="btnEstado" value="<%$ Resources:SupplyTrack, State %>" runat="server" visible="false" />
    <asp:CompareValidator ID="compEstado" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cboEstado" Operator="DataTypeCheck" Type="String" />
    <table><tr id="tr4" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="updCities" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, City %>" /> <asp:DropDownList ID="cboCiudad" runat="server" />
    <input type="button" id="btnCiudad" value="<%$ Resources:SupplyTrack, City %>" runat="server" visible="false" />
    <asp:CompareValidator ID="compCiudad" runat="server" ControlToValidate="cboCiudad" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CP %>" /> <asp:TextBox ID="txtCP" runat="server" />
    <table><tr id="tr5" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Phone1 %>" /> <asp:TextBox ID="txtTelefono1" runat="server" />
    <asp:RequiredFieldValidator ID="reqTelefono1" runat="server" ControlToValidate="txtTelefono1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Phone2 %>" /> <asp:TextBox ID="txtTelefono2" runat="server" />
    <table><tr id="tr6" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Fax %>" /> <asp:TextBox ID="txtFax" runat="server" />
    RFC <asp:TextBox ID="txtRFC" runat="server" />
    <asp:RequiredFieldValidator ID="reqRFC" runat="server" ControlToValidate="txtRFC" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtRepresentanteLegal" ValidationExpression=".*" />
    <table><tr id="tr7" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, User %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompContacto" runat="server" WebServiceType="UsersUserName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Contact %>" /> <asp:TextBox ID="txtContacto" runat="server" />
    <asp:RequiredFieldValidator ID="reqContacto" runat="server" ControlToValidate="txtContacto" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EMail %>" /> <asp:TextBox ID="txtEmail" runat="server" />
    <asp:RequiredFieldValidator ID="reqEmail" runat="server" ControlToValidate="txtEmail" />
    <asp:RegularExpressionValidator ID="regEmail" runat="server" ControlToValidate="txtEmail" ValidationExpression=".*" />
    <table><tr id="tr13" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegalRepresentative %>" /> <asp:TextBox ID="txtRepresentanteLegal" runat="server" />
    <table><tr id="tr14" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaxIDLegalRepresentative %>" /> <asp:TextBox ID="txtRFCRepresentanteLegal" runat="server" />
    <asp:RegularExpressionValidator ID="RegExpRFCReplegal" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtRFCRepresentanteLegal" ValidationExpression=".*" />
    <table><tr><td id="tdVinculacion1" runat="server"></td></tr></table>
    <table><tr><td id="tdVinculacion2" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Vinculacion %>" /> <asp:DropDownList ID="cboVinculacion" runat="server" />
    <asp:CompareValidator ID="compVinculacion" runat="server" ControlToValidate="cboVinculacion" Operator="DataTypeCheck" Type="String" />
    <table><tr id="tr8" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WebPage1 %>" /> <asp:TextBox ID="txtPgWeb1" runat="server" />
    <asp:RegularExpressionValidator ID="regPgWeb1" runat="server" ControlToValidate="txtPgWeb1" ValidationExpression=".*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WebPage2 %>" /> <asp:TextBox ID="txtPgWeb2" runat="server" />
    <asp:RegularExpressionValidator ID="regPgWeb2" runat="server" ControlToValidate="txtPgWeb2" ValidationExpression=".*" />
    <table><tr id="tr9" runat="server"><td></td></tr></table>
    <input type="text" id="txtURLLogo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Abbreviation %>" /> <asp:TextBox ID="txtSiglas" runat="server" />
    <table><tr id="tr10" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Curp %>" /> <asp:TextBox ID="txtCurp" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LineOfBusiness %>" /> <asp:DropDownList ID="cboGiros" runat="server" />
    <input type="button" id="btnGiro" value="<%$ Resources:SupplyTrack, LineOfBusiness %>" runat="server" onclick="window.open('Catalogos.aspx?IdDominio=49&amp;ctlReturn=49&amp;ReturnId=1', 'Catalogos', 'width=800,height=600,scrollbars=yes,resizable=yes');" />
    <asp:RangeValidator ID="ranGiro" runat="server" ControlToValidate="cboGiros" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <table><tr id="tr15" runat="server"><td></td></tr></table>
    <webc:DropDownListEx ID="ddlTimeZone" runat="server" />
    <asp:CompareValidator ID="cvTimeZone" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtTelefono1" Operator="DataTypeCheck" Type="String" />
    <webc:DropDownListEx ID="ddlDefaultLocation" runat="server" />
    <asp:CompareValidator ID="cvDefaultLocation" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtURLLogo" Operator="DataTypeCheck" Type="String" />
    <table><tr id="trInvoiceType" runat="server"><td></td></tr></table>
    <webc:DropDownListEx ID="cmbDefaultInvoiceType" runat="server" />
    <table><tr id="tr12" runat="server"><td></td></tr></table>
    <table><tr><td id="tdEmitsCTMLabel" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EmitsCTM %>" /></td></tr></table>
    <table><tr><td id="tdEmitsCTM" runat="server"><asp:CheckBox ID="chkBoxEmitsCTM" runat="server" /></td></tr></table>
    <div id="lblSector" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Sector %>" /> <asp:CheckBoxList ID="chklSectores" runat="server" />
    <table><tr id="trRFC" runat="server"><td></td></tr></table>
    <div id="lblTax" runat="server"></div>
    TAXID <asp:TextBox ID="txtTAXID" runat="server" />
    <div id="lblNEEC" runat="server"></div>
    NEEC <asp:TextBox ID="txtNEEC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
    <div id="lblDUNS" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DUNSNumber %>" /> <asp:TextBox ID="txtDUNSNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Dummy %>" /> <asp:CheckBox ID="chkIsDummy" runat="server" />
    <table><tr id="tr11" runat="server"><td></td></tr></table>
    <div id="lblLocation" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:CheckBox ID="chkUbicacion" runat="server" />
    CTPAT <asp:TextBox ID="txtCTPAT" runat="server" />
    <table><tr id="trEntityType" runat="server"><td></td></tr></table>
    <div id="Label2" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:DropDownList ID="ddlEntityType" runat="server" />
    <asp:CompareValidator ID="ddlEntity" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlEntityType" Operator="DataTypeCheck" Type="String" />
    <table><tr id="tr16" runat="server"><td></td></tr></table>
    <div id="lblProducer" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Producer %>" /> <asp:CheckBox ID="chkProductor" runat="server" />
    <table><tr id="tr17" runat="server"><td></td></tr></table>
    <div id="divLogo" runat="server"></div>
    <table><tr id="tr18" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SCAC %>" /> <asp:TextBox ID="txtScac" runat="server" />
    <asp:Label ID="lblCAAT" runat="server" />
    CAAT <asp:TextBox ID="txtCAAT" runat="server" />
    <table><tr id="tr20" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialAndTransportSupplier %>" /> <asp:CheckBox ID="chkMaterialAndTrasportSupplier" runat="server" />
    <asp:Label ID="lblUniqueBadgeNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UniqueBadgeNumber %>" /> <asp:TextBox ID="txtUniqueBadgeNumber" runat="server" />
    <asp:UpdatePanel ID="udpMensajes2" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ValidationSummary ID="valEntidad" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <input type="hidden" id="txtIdEntidad" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnBuscar_Click" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpMensajes" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMensajes" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <asp:UpdatePanel ID="updGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblEntities" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdEntidades" runat="server" OnSelectedIndexChanged="grdEntidades_SelectedIndexChanged" OnItemCreated="grdEntidades_ItemCreated" AutoGenerateColumns="false" DataKeyField="IDENTIDAD">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Select %>" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" />
            <asp:BoundColumn DataField="NumeroCorporativo" HeaderText="<%$ Resources:SupplyTrack, CorporateNumber %>" />
            <asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
            <asp:BoundColumn DataField="URLLogo" />
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink runat="server" NavigateUrl='<%# Eval("IDENTIDAD", "Ubicaciones.aspx?IdEntidad={0}&Refresh=0") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink runat="server" NavigateUrl='<%# Eval("IDENTIDAD", "Contratos.aspx?IdEntidad={0}") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink runat="server" NavigateUrl='<%# Eval("IDENTIDAD", "Servicios.aspx?IdEntidad={0}") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, EntityId %>" DataField="IDENTIDAD" />
            <asp:BoundColumn DataField="Dir1" HeaderText="<%$ Resources:SupplyTrack, Address %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Address2 %>" DataField="Dir2" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Country %>" DataField="IdPais" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" />
            <asp:BoundColumn DataField="CP" HeaderText="<%$ Resources:SupplyTrack, CP %>" />
            <asp:BoundColumn DataField="Telefono1" HeaderText="<%$ Resources:SupplyTrack, Telephone %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Phone2 %>" DataField="Telefono2" />
            <asp:BoundColumn DataField="Fax" HeaderText="<%$ Resources:SupplyTrack, Fax %>" />
            <asp:BoundColumn DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
            <asp:BoundColumn DataField="Contacto" HeaderText="<%$ Resources:SupplyTrack, Contact %>" />
            <asp:BoundColumn DataField="Email" HeaderText="<%$ Resources:SupplyTrack, EMail %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, WebPage1 %>" DataField="pgWeb1" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, WebPage2 %>" DataField="pgWeb2" />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Abbreviation %>" DataField="Siglas" />
            <asp:BoundColumn DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" />
            <asp:BoundColumn DataField="CURP" HeaderText="<%$ Resources:SupplyTrack, Curp %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, LineOfBusiness %>" DataField="IdGiro" />
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink runat="server" NavigateUrl='<%# Eval("IDENTIDAD", "Patentes.aspx?IdEntidad={0}") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink runat="server" NavigateUrl='<%# Eval("IDENTIDAD", "PerfilAduaneroEntidad.aspx?IdEntidad={0}") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn />
            <asp:BoundColumn DataField="Productor" HeaderText="<%$ Resources:SupplyTrack, Producer %>" />
            <asp:BoundColumn DataField="NombreCorto" HeaderText="<%$ Resources:SupplyTrack, ShortName %>" />
            <asp:BoundColumn DataField="LoginContacto" HeaderText="<%$ Resources:SupplyTrack, User %>" />
            <asp:BoundColumn DataField="RepresentanteLegal" HeaderText="<%$ Resources:SupplyTrack, LegalRepresentative %>" />
            <asp:BoundColumn DataField="RFCRepresentanteLegal" HeaderText="<%$ Resources:SupplyTrack, TaxIDLegalRepresentative %>" />
            <asp:BoundColumn DataField="Vinculo" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" DataField="IdTimeZone" HeaderText="<%$ Resources:SupplyTrack, TimeZone %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, DefaultLocation %>" DataField="IdDefaultLocation" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, DefaultInvoiceType %>" DataField="IdDefaultInvoiceType" />
            <asp:BoundColumn DataField="NEEC" HeaderText="<%$ Resources:SupplyTrack, NEEC %>" />
            <asp:BoundColumn DataField="CTPAT" HeaderText="<%$ Resources:SupplyTrack, CTPAT %>" />
            <asp:BoundColumn DataField="CAAT" HeaderText="<%$ Resources:SupplyTrack, CAAT %>" />
            <asp:BoundColumn DataField="NumeroGafeteUnico" HeaderText="<%$ Resources:SupplyTrack, UniqueBadgeNumber %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Dummy %>" DataField="IsDummy" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <input type="hidden" id="txtDesplegarSectores" runat="server" />
    <table><tr><td id="tdExaminar" runat="server"></td></tr></table>
    <table><tr><td id="tdMenu" runat="server"></td></tr></table>
    <asp:CompareValidator ID="CompareValidator1" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtDir1" Operator="DataTypeCheck" Type="String" />
    <asp:Image ID="Image1" runat="server" />
    <asp:Image ID="Image2" runat="server" />
    <asp:Image ID="Image3" runat="server" />
    <asp:Image ID="Image4" runat="server" />
    <table id="tblEncabezado2" runat="server"><tr><td></td></tr></table>
    <table id="tblEncabezado1" runat="server"><tr><td></td></tr></table>
<script type="text/javascript">
function mensajeExiste(message) { alert(message); }
</script>
</form>
</body>
</html>
