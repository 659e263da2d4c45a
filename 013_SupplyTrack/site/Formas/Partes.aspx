<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Forms.Par" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteRoutes" Src="~/WEB/UserControls/SupplyTrackAutoCompleteRoutes.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="oboulist" Namespace="Obout.ListBox" Assembly="Obout" %>
<%-- Partes: the part form (class Par, src/Forms/Pag_Pedimentos.aspx.cs) at the path ConsultarPartes and the links to a part
     use, and Par itself ("Partes.aspx"). The form is the page's first control (no head runat="server"): btnOK_Click refills
     the catalogue window's list found among the children of Controls[0]. --%>
<!DOCTYPE html>
<html>
<head><title>SupplyTrack</title>
    <link href="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.ui.css") %>" rel="stylesheet" type="text/css" />
</head>
<body>
<script src="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.ui.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/WEB/Resources/Scripts/SupplyTrack.js") %>" type="text/javascript"></script>
<form id="Partes" runat="server">
<script src="../WEB/Resources/Scripts/SupplyTrack.js" type="text/javascript"></script>
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:HiddenField ID="hdnIdCompanyOnLoad" runat="server" />
    <input type="hidden" id="txtConectando" runat="server" />
    <div id="divCatalogos" runat="server"></div>
    <div id="lblNombreCat" runat="server"></div>
    <asp:Button ID="btnCerrarCat" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClick="btnCerrarCat_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameSpanish %>" /> <asp:TextBox ID="txtNomCatEs" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameEnglish %>" /> <asp:TextBox ID="txtNomCatEn" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDesCatEs" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDesCatEn" runat="server" />
    <input type="hidden" id="txtIdCatalogo" runat="server" />
    <asp:Button ID="btnOK" Text="OK" runat="server" OnClick="btnOK_Click" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:Label ID="lblFormType" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="lnkConsultar_Click" CausesValidation="false" />
    <asp:Label ID="lblMessageError" runat="server" />
    <asp:Label ID="lblPartNumberMesssage" runat="server" />
    <asp:Label ID="lblNumeroParteCompania" runat="server" />
    <input type="text" id="txtNumeroParte" runat="server" />
    <asp:RequiredFieldValidator ID="reqParte" runat="server" ControlToValidate="txtNumeroParte" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcionEspanol" runat="server" />
    <asp:RequiredFieldValidator ID="reqDesEs" runat="server" ControlToValidate="txtDescripcionEspanol" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescripcionIngles" runat="server" />
    <asp:RequiredFieldValidator ID="reqDesIngles" runat="server" ControlToValidate="txtDescripcionIngles" Text="*" />
    <table><tr id="tr1" runat="server"><td>
    UMP <asp:DropDownList ID="cmbUMP" runat="server" />
    <input type="button" id="btnUMPS" value="UMPS" runat="server" />
    <asp:RangeValidator ID="ranUMP" runat="server" ControlToValidate="cmbUMP" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    </td></tr></table>
    <table><tr id="tr2" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Countries %>" /> <asp:DropDownList ID="cmbPaises" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPaises_SelectedIndexChanged" />
    <input type="button" id="btnPaises" value="<%$ Resources:SupplyTrack, Countries %>" runat="server" CausesValidation="false" OnServerClick="btnPaises_Click" />
    <table><tr id="tr3" runat="server"><td></td></tr></table>
    <input type="text" id="txtFraccion" runat="server" />
    <a id="lnkSummaryHTS" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HTSSummary %>" /></a>
    <table><tr id="tr4" runat="server"><td></td></tr></table>
    <div id="lbl_UMT" runat="server"></div>
    UMT <asp:DropDownList ID="cmbUMT" runat="server" />
    <table><tr id="tr5" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FractionDescription %>" /> <asp:TextBox ID="txtDescFraccion" runat="server" />
    <table><tr id="tr15" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Height %>" /> <asp:TextBox ID="txtHeight" runat="server" />
    <asp:RangeValidator ID="Rangevalidator1" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtHeight" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <input type="radio" id="rdbInches" runat="server" name="rdbInches" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, inches %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Width %>" /> <asp:TextBox ID="txtWidth" runat="server" />
    <asp:RangeValidator ID="Rangevalidator2" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtWidth" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Length %>" /> <asp:TextBox ID="txtLength" runat="server" />
    <asp:RangeValidator ID="Rangevalidator3" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtLength" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <table><tr id="tr6" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Weight %>" /> <asp:TextBox ID="txtPeso" runat="server" />
    <asp:RangeValidator ID="ranPeso" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtPeso" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <input type="hidden" id="txtUnidadPeso" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WeightMeasureUnits %>" /> <asp:RadioButtonList ID="radPesos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="radPesos_SelectedIndexChanged"><asp:ListItem Value="K" Selected="True" Text="<%$ Resources:SupplyTrack, Kilograms %>" /><asp:ListItem Value="L" Text="<%$ Resources:SupplyTrack, Pounds %>" /></asp:RadioButtonList>
    <table><tr id="trPesoNeto" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NetWeight %>" /> <asp:TextBox ID="txtPesoNeto" runat="server" />
    <asp:RangeValidator ID="RangeValidator4" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtPesoNeto" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <table><tr id="trMaterialNonDutiable" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HTSNonDutiable %>" /> <asp:TextBox ID="txtHTSNonDutiable" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NonDutiableUnitValue %>" /> <asp:TextBox ID="txtNonDutiableUnitValue" runat="server" />
    <asp:RangeValidator ID="rngNonDutiableUnitValue" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtNonDutiableUnitValue" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DutiableUnitValue %>" /> <asp:TextBox ID="txtDutiableUnitValue" runat="server" />
    <asp:RangeValidator ID="rngDutiableUnitValue" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtDutiableUnitValue" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <table><tr id="tr7" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Annex %>" /> <asp:DropDownList ID="cmbAnexo" runat="server" />
    <input type="button" id="btnAnexos" value="<%$ Resources:SupplyTrack, Annexes %>" runat="server" CausesValidation="false" OnServerClick="btnAnexos_Click" />
    <table><tr id="tr8" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialTypes %>" /> <asp:DropDownList ID="cmbTiposMateriales" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbTiposMateriales_SelectedIndexChanged" />
    <input type="button" id="btnTiposMaterial" value="<%$ Resources:SupplyTrack, MaterialTypes %>" runat="server" />
    <table><tr id="tr9" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialDescription %>" /> <asp:TextBox ID="txtDescripcionMat" runat="server" />
    <table><tr id="tr10" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="txtNumeroSerie" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumbers %>" /> <asp:CheckBox ID="chkNumerosSeries" runat="server" />
    <table><tr id="tr17" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Vehicle %>" /> <asp:CheckBox ID="chkVehiculo" runat="server" />
    <table><tr id="tr11" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Projects %>" /> <asp:DropDownList ID="cmbProyectos" runat="server" />
    <input type="button" id="btnProyectos" value="<%$ Resources:SupplyTrack, Projects %>" runat="server" CausesValidation="false" OnServerClick="btnProyectos_Click" />
    <input type="hidden" id="txtModelo" runat="server" />
    <table><tr id="tr12" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProductionLines %>" /> <asp:CheckBoxList ID="chklLineasProduccion" runat="server" />
    <table><tr id="tr13" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Families %>" /> <asp:CheckBoxList ID="chklFamilias" runat="server" />
    <table><tr id="trGroup" runat="server"><td></td></tr></table>
    <asp:Literal ID="ltlGroup" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Group %>" /> <asp:DropDownList ID="ddlGroup" runat="server" />
    <table><tr id="trFamily" runat="server"><td></td></tr></table>
    <asp:Literal ID="ltlFamily" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Family %>" /> <asp:DropDownList ID="ddlFamily" runat="server" />
    <table><tr id="trCriticalLevel" runat="server"><td></td></tr></table>
    <asp:Literal ID="Literal1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CriticalLevel %>" /> <asp:DropDownList ID="cmbCriticalLevel" runat="server" />
    <table><tr id="trECCN" runat="server"><td></td></tr></table>
    <asp:Literal ID="ltlECCN" runat="server" />
    ECCN <asp:TextBox ID="txtECCN" runat="server" />
    <table><tr id="trTypeLicense" runat="server"><td></td></tr></table>
    <asp:Literal ID="ltlTypeLicense" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LicenseType %>" /> <asp:DropDownList ID="ddlTypeLicense" runat="server" />
    <table><tr id="trPartType" runat="server"><td></td></tr></table>
    <asp:Literal ID="Literal3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, USMaterialType %>" /> <asp:DropDownList ID="ddlUSMaterialType" runat="server" />
    <table><tr id="ProcurementType" runat="server"><td></td></tr></table>
    <asp:Literal ID="ltlProcurementType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProcurementType %>" /> <asp:DropDownList ID="ddlProcurementType" runat="server" />
    <table><tr id="tr19" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bulk %>" /> <asp:CheckBox ID="chkAGranel" runat="server" />
    <table><tr id="tr16" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Commodity %>" /> <asp:CheckBox ID="chkCommodity" runat="server" />
    <table><tr id="trLineStopper" runat="server"><td></td></tr></table>
    <asp:Literal ID="Literal2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LineStopper %>" /> <asp:CheckBox ID="chkLineStopper" runat="server" />
    <table><tr id="trService" runat="server" visible="false"><td>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="rfvName" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ServiceAnnex %>" /> <asp:DropDownList ID="cmbAnexoServicio" runat="server" />
    <asp:CompareValidator ID="compAnexoServicio" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbAnexoServicio" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Classification %>" /> <asp:DropDownList ID="cmbClasificacion" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, OtherCharges %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Fees %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Taxes %>" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeTransport %>" /> <asp:DropDownList ID="cmbTipoTransporte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentsToReconcile %>" /> <asp:CheckBoxList ID="chkDocConciliar" runat="server" />
    </td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:Label ID="lblSensitiveMaterial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SensitiveMaterial %>" /> <asp:CheckBox ID="chkSensitiveMaterial" runat="server" />
    <asp:Label ID="lblRouteLogistic" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Route %>" /> <uc:SupplyTrackAutoCompleteRoutes ID="AutoCompleteRoutes" runat="server" />
    <asp:Label ID="lblInfoRouteLogistic" runat="server" />
    <table><tr id="trReplicateAsModel" runat="server"><td></td></tr></table>
    <asp:Literal ID="ltlReplicateAsModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReplicateAsModel %>" /> <asp:CheckBox ID="chkReplicateAsModel" runat="server" />
    <asp:Literal ID="lblHazmat" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Hazmat %>" /> <asp:CheckBox ID="chkHazmat" runat="server" />
    <table><tr id="tr14" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:RadioButtonList ID="radTipo" runat="server" AutoPostBack="true" OnSelectedIndexChanged="radTipo_SelectedIndexChanged"><asp:ListItem Value="Part" Selected="True" /><asp:ListItem Value="Model" /><asp:ListItem Value="Service" /></asp:RadioButtonList>
    <asp:CheckBox ID="cheEquivaleAModelo" runat="server" AutoPostBack="true" OnCheckedChanged="cheEquivaleAModelo_CheckedChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <uc:SupplyTrackSearchPartModel ID="searchModel" runat="server" />
    <table id="tblRelaciones" runat="server"><tr><td></td></tr></table>
    <asp:Button ID="btnProveedor" Text="<%$ Resources:SupplyTrack, Supplier %>" runat="server" OnClick="btnProveedor_Click" />
    <input type="button" id="btnProveedorClon" runat="server" />
    <asp:Button ID="btnUNegocios" runat="server" OnClick="btnUNegocios_Click" />
    <asp:Button ID="btnCostoEstandar" Text="<%$ Resources:SupplyTrack, StandardCost %>" runat="server" OnClick="btnCostoEstandar_Click" />
    <asp:Button ID="btnCostoHistorico" Text="Costo historico" runat="server" OnClick="btnCostoHistorico_Click" />
    <asp:Button ID="btnInspeccion" Text="<%$ Resources:SupplyTrack, Inspection %>" runat="server" OnClick="btnInspeccion_Click" />
    <asp:Button ID="btnHistoricHTS" Text="<%$ Resources:SupplyTrack, HTSHistory %>" runat="server" OnClick="btnHistoricHTS_Click" />
    <asp:Button ID="btnPemissions" Text="<%$ Resources:SupplyTrack, Permissions %>" runat="server" OnClick="btnPermissions_Click" CausesValidation="false" />
    <asp:Button ID="btnIdentifiers" Text="<%$ Resources:SupplyTrack, Identifiers %>" runat="server" OnClick="btnIdentifiers_Click" />
    <asp:Button ID="btnFDA" Text="FDA" runat="server" OnClick="btnFDA_Click" />
    <input type="button" id="btnAlmacen" value="<%$ Resources:SupplyTrack, Warehouse %>" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <input type="hidden" id="txtIdParte" runat="server" />
    <input type="hidden" id="txtIdServicio" runat="server" />
    <asp:CustomValidator ID="cusError" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <input type="hidden" id="txtIdProveedor" runat="server" />
    <input type="hidden" id="txtIdCliente" runat="server" />
    <asp:Label ID="lblMensajes2" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdPartes" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdPartes_SelectedIndexChanged">
      <Columns>
        <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" Text="&gt;" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn Visible="false" DataField="IdParte" />
        <asp:BoundColumn DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <asp:BoundColumn DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" />
        <asp:BoundColumn DataField="DescParteIngles" HeaderText="<%$ Resources:SupplyTrack, PartDescriptionEng %>" />
        <asp:BoundColumn Visible="false" DataField="IdUMP" HeaderText="<%$ Resources:SupplyTrack, UMP %>" />
        <asp:BoundColumn DataField="UMP" HeaderText="<%$ Resources:SupplyTrack, UMP %>" />
        <asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
        <asp:BoundColumn Visible="false" DataField="IdAnexo" HeaderText="<%$ Resources:SupplyTrack, Annex %>" />
        <asp:BoundColumn DataField="NumeroSerie" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" />
        <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
        <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnImage" Text="<%$ Resources:SupplyTrack, Image %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
        <asp:BoundColumn DataField="Anexo" HeaderText="<%$ Resources:SupplyTrack, Annex %>" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Type %>" DataField="TipoP" />
        <asp:BoundColumn Visible="false" DataField="IdProyecto" HeaderText="<%$ Resources:SupplyTrack, Project %>" />
        <asp:BoundColumn Visible="false" DataField="IdTipoMaterial" HeaderText="<%$ Resources:SupplyTrack, MaterialType %>" />
        <asp:BoundColumn DataField="DescripcionMaterial" HeaderText="<%$ Resources:SupplyTrack, MaterialDescription %>" />
        <asp:BoundColumn Visible="false" DataField="IdPais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
        <asp:BoundColumn DataField="DescripcionFraccion" HeaderText="<%$ Resources:SupplyTrack, FractionDescription %>" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, TIGI %>" DataField="TIGI" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, TIGE %>" DataField="TIGE" />
        <asp:BoundColumn DataField="Peso" HeaderText="<%$ Resources:SupplyTrack, Weight %>" />
        <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, EquivalentModel %>" DataField="IdModeloEquivalente" />
        <asp:BoundColumn DataField="NumerosSerie" HeaderText="<%$ Resources:SupplyTrack, SerialNumbers %>" />
        <asp:BoundColumn DataField="Vehiculo" HeaderText="<%$ Resources:SupplyTrack, Vehicle %>" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Bulk %>" DataField="AGranel" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Merchandise %>" DataField="Commodity" />
        <asp:BoundColumn DataField="Alto" HeaderText="<%$ Resources:SupplyTrack, Height %>" />
        <asp:BoundColumn DataField="Ancho" HeaderText="<%$ Resources:SupplyTrack, Width %>" />
        <asp:BoundColumn DataField="Largo" HeaderText="<%$ Resources:SupplyTrack, Length %>" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, CriticalLevel %>" DataField="NivelCritico" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, LineStopper %>" DataField="LineStopper" />
        <asp:BoundColumn DataField="Grupo" HeaderText="<%$ Resources:SupplyTrack, Group %>" />
        <asp:BoundColumn DataField="Familia" HeaderText="<%$ Resources:SupplyTrack, Family %>" />
        <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <asp:BoundColumn DataField="Clasificacion" HeaderText="<%$ Resources:SupplyTrack, Classification %>" />
        <asp:BoundColumn DataField="TipoTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
        <asp:BoundColumn Visible="false" DataField="IdServicio" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, SensitiveMaterial %>" DataField="SensitiveMaterial" />
        <asp:BoundColumn DataField="ECCN" HeaderText="<%$ Resources:SupplyTrack, ECCN %>" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, LicenseType %>" DataField="TipoLicencia" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, HTSNonDutiable %>" DataField="HTSNonDutiable" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, NonDutiableValue %>" DataField="ValorNonDutiable" />
        <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, DutiableValue %>" DataField="ValorDutiable" />
        <asp:BoundColumn DataField="Hazmat" HeaderText="<%$ Resources:SupplyTrack, Hazmat %>" />
        <asp:BoundColumn DataField="PesoNeto" HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" />
      </Columns>
    </asp:DataGrid>
    <input type="hidden" id="txtDesplegarUMT" runat="server" />
    <table><tr><td id="Td1" runat="server"></td></tr></table>
    <asp:ValidationSummary ID="valCatalogos" runat="server" />
    <oboulist:ListBox ID="ListBox1" runat="server" />
    <asp:Label ID="lblUMT" runat="server" />
    <%-- What the code's startup scripts and links call: the part's popups, opened with the query strings they read --%>
    <script type="text/javascript">
        function idParte() { return document.getElementById('<%= txtIdParte.ClientID %>').value; }
        function openPop(url, name) { window.open(url, name, 'width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes'); }
        function PartesProveedor() {
            var ump = document.getElementById('<%= cmbUMP.ClientID %>'), model = document.getElementById('<%= radTipo.ClientID %>_1');
            openPop('../Forms/PartesProveedor.aspx?TipoVentana=M&Tipo=' + (model && model.checked ? 'Modelo' : 'Parte') + '&IdParte=' + idParte()
                + '&IdUMP=' + ump.value + '&UMP=' + encodeURIComponent(ump.selectedIndex >= 0 ? ump.options[ump.selectedIndex].text : ''), 'PartesProveedor');
        }
        function ParteCatalogos(idDominio) { openPop('../Forms/ParteCatalogos.aspx?IdParte=' + idParte() + '&IdDominio=' + idDominio, 'ParteCatalogos'); }
        function OpenPopHTSSummary(id) { openPop('../WEB/Forms/Pop_HTSSummary.aspx?IdPart=' + id, 'HTSSummary'); }
        function btnPermissions_onClick() { openPop('../WEB/Forms/Pop_PermisosXMaterial.aspx?IdParte=' + idParte(), 'Permisos'); }
        function btnIdentifiers_onClick() { openPop('../WEB/Forms/Pop_IdentificadoresXMaterial.aspx?IdParte=' + idParte(), 'Identificadores'); }
        function btnFDA_onClick() { openPop('../WEB/Forms/Pop_FDAClassification.aspx?IdParte=' + idParte(), 'FDA'); }
    </script>
<script type="text/javascript">
function CostoEstandar() { openPop('../Forms/CostoEstandar.aspx?IdParte=' + idParte(), 'CostoEstandar'); }
function CostoHistorico() { openPop('../Forms/CostosHistoricos.aspx?IdParte=' + idParte(), 'CostosHistoricos'); }
function updatelbl_UMT(combo) { document.getElementById('<%= lblUMT.ClientID %>').innerHTML = combo.selectedIndex >= 0 ? combo.options[combo.selectedIndex].text : ''; }
function updateParteRelacionada(numeroParte) { document.getElementById('<%= txtNumeroParte.ClientID %>').disabled = true; }
</script>
</form>
</body>
</html>
