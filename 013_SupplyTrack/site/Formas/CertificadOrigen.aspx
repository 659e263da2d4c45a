<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.CertificadOrigen" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- CertificadOrigen (module 23): a certificate of origin or (?newDocumentType=aff) an affidavit: its header, importers,
     producers, legal representative, invoice details (added from ConsultaPorParteFacturas, which the detail footer's
     invoice search and the new-detail button open through the ShowPartsXPart postback) and history. --%>
<!DOCTYPE html>
<html>
<head id="HeadOriginCertif" runat="server"><title>SupplyTrack</title></head>
<body>
<form id="CertificadOrigen" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="Encabezado" runat="server"></div>
    <input type="hidden" id="txtCatalogo" runat="server" />
    <input type="hidden" id="hdnExport" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <div id="h1TypeOfDocument" runat="server"></div>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <input type="button" id="btnImprimir" value="<%$ Resources:SupplyTrack, Print %>" runat="server" />
    <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnSendNotification_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:RadioButtonList ID="rbtnTipoCertifShow" runat="server" Enabled="false"><asp:ListItem Value="Exp" Selected="True" /><asp:ListItem Value="Imp" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CertificateType %>" /> <asp:RadioButtonList ID="rbtnTipoCertif" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rbtnTipoCertif_SelectedIndexChanged"><asp:ListItem Value="Exp" Selected="True" /><asp:ListItem Value="Imp" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
    <asp:Label ID="lblHistorial" runat="server" />
    <input type="text" id="txtReferencia" runat="server" />
    <asp:RequiredFieldValidator ID="reqReferencia" runat="server" ControlToValidate="txtReferencia" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Validity %>" /> <asp:CheckBox ID="chkVigencia" runat="server" AutoPostBack="true" OnCheckedChanged="chkVigencia_CheckedChanged" />
    <input type="hidden" id="txtIdCertificadoOrigen" runat="server" />
    <input type="hidden" id="txtNuevo" runat="server" />
    <input type="hidden" id="txtCertificadoVigencia" runat="server" />
    <input type="hidden" id="txtExportador" runat="server" />
    <input type="hidden" id="txtEnumCertificadoOrigen" runat="server" />
    <table><tr id="trFechas" runat="server"><td></td></tr></table>
    <asp:Label ID="lblFechaInicial" runat="server" />
    <asp:TextBox ID="txtFechaIni" runat="server" />
    <dramcale:Calendar ID="cldInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtFechaIni" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtFechaIni" />
    <asp:RequiredFieldValidator ID="reqFechaIni" runat="server" ControlToValidate="txtFechaIni" />
    <asp:Label ID="lblFechaFinal" runat="server" />
    <asp:TextBox ID="txtFechaFin" runat="server" />
    <dramcale:Calendar ID="cldFinalDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeFinalDate" runat="server" TargetControlID="txtFechaFin" Mask="99/99/9999" MaskType="Date" />
    <asp:CustomValidator ID="FinalDateValidator" runat="server" />
    <ajax:MaskedEditValidator ID="mevFinalDate" runat="server" ControlExtender="meeFinalDate" ControlToValidate="txtFechaFin" />
    <asp:RequiredFieldValidator ID="reqFechaFin" runat="server" ControlToValidate="txtFechaFin" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationCountry %>" /> <asp:DropDownList ID="cmbPaisOperacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPaisOperacion_SelectedIndexChanged" />
    <input type="button" id="btnPaisOperacion" value="<%$ Resources:SupplyTrack, OperationCountry %>" runat="server" onclick="document.getElementById('txtCatalogo').value = 'O'; window.open('Catalogos.aspx?IdDominio=1&amp;ctlReturn=1&amp;ReturnId=1', 'Catalogos', 'width=800,height=600,scrollbars=yes,resizable=yes');" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportCountry %>" /> <asp:DropDownList ID="cmbPaisImportacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbPaisImportacion_SelectedIndexChanged" />
    <input type="button" id="btnPaisImportacion" value="<%$ Resources:SupplyTrack, ImportCountry %>" runat="server" onclick="document.getElementById('txtCatalogo').value = 'I'; window.open('Catalogos.aspx?IdDominio=1&amp;ctlReturn=1&amp;ReturnId=1', 'Catalogos', 'width=800,height=600,scrollbars=yes,resizable=yes');" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Exporter %>" /> <asp:DropDownList ID="cmbExportador" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbExportador_SelectedIndexChanged" />
    <input type="button" id="btnExportador" value="<%$ Resources:SupplyTrack, Exporter %>" runat="server" onclick="document.getElementById('txtCatalogo').value = 'E'; window.open('Entidades.aspx?ActCatalogo=1&amp;Tipo=P', 'Entidades', 'width=800,height=600,scrollbars=yes,resizable=yes');" />
    <asp:CompareValidator ID="compExportador" runat="server" ControlToValidate="cmbExportador" Operator="NotEqual" ValueToCompare="-1" />
    <asp:Label ID="lblNumeroExportador" runat="server" />
    <asp:Label ID="lblRazonSocialExportador" runat="server" />
    <asp:Label ID="lblRFCExportador" runat="server" />
    <asp:Label ID="lblDomicilioExportador" runat="server" />
    <asp:Label ID="lblCiudadExportador" runat="server" />
    <asp:Label ID="lblCPExportador" runat="server" />
    <asp:Label ID="lblEstadoExportador" runat="server" />
    <asp:Label ID="lblPaisExportador" runat="server" />
    <table id="tbImportadoresImportacion" runat="server"><tr><td>
    <asp:DropDownList ID="cmbImportador" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbImportador_SelectedIndexChanged"><asp:ListItem Value="-1">(---)</asp:ListItem></asp:DropDownList>
    <asp:CompareValidator ID="compImportador" runat="server" ControlToValidate="cmbImportador" Operator="NotEqual" ValueToCompare="-1" />
    <asp:Label ID="lblNumeroImportador" runat="server" />
    <asp:Label ID="lblRazonSocialImportador" runat="server" />
    <asp:Label ID="lblRFCImportador" runat="server" />
    <asp:Label ID="lblDomicilioImportador" runat="server" />
    <asp:Label ID="lblCiudadImportador" runat="server" />
    <asp:Label ID="lblCPImportador" runat="server" />
    <asp:Label ID="lblEstadoImportador" runat="server" />
    <asp:Label ID="lblPaisImportador" runat="server" />
    </td></tr></table>
    <input type="button" id="btnImportador" value="<%$ Resources:SupplyTrack, Importer %>" runat="server" onclick="window.open('Entidades.aspx?ActCatalogo=1&amp;Tipo=L', 'Entidades', 'width=800,height=600,scrollbars=yes,resizable=yes');" />
    <table id="tbImportadoresExportacion" runat="server"><tr><td>
    <asp:CheckBoxList ID="chkImportadores" runat="server" />
    <asp:CustomValidator ID="custImportadores" runat="server" />
    </td></tr></table>
    <div id="div1" runat="server"></div>
    
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Treaty %>" /> <asp:DropDownList ID="cmbTratados" runat="server" />
    <asp:RangeValidator ID="ranTratado" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbTratados" MinimumValue="0" MaximumValue="999999999" Type="Integer" />
    <asp:Label ID="lblParticipant" runat="server" />
    <div id="divProductores" runat="server"></div>
    <asp:CheckBoxList ID="ChkListProducers" runat="server" />
    <input type="button" id="btnProductores" value="<%$ Resources:SupplyTrack, Producers %>" runat="server" onclick="document.getElementById('txtCatalogo').value = 'P'; window.open('Entidades.aspx?ActCatalogo=1&amp;Tipo=P', 'Entidades', 'width=800,height=600,scrollbars=yes,resizable=yes');" />
    <asp:CustomValidator ID="custProductores" runat="server" />
    <textarea id="txtObserv" runat="server"></textarea>
    <input type="button" id="btnObserv" value="<%$ Resources:SupplyTrack, Observations %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SameAsSupplier %>" /> <asp:CheckBox ID="chkSameAsSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="cmbTransportType" runat="server" />
    <table><tr id="trOriginCertificate_01" runat="server"><td>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegalRepresentative %>" /> <asp:TextBox ID="txtRepresLegal" runat="server" />
    <asp:RequiredFieldValidator ID="reqRepresLegal" runat="server" ControlToValidate="txtRepresLegal" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:TextBox ID="txtEmpresa" runat="server" />
    <asp:RequiredFieldValidator ID="reqEmpresa" runat="server" ControlToValidate="txtEmpresa" />
    </td></tr></table>
    
    <table><tr id="trOriginCertificate_02" runat="server"><td>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, JobPosition %>" /> <asp:TextBox ID="txtCargo" runat="server" />
    <asp:RequiredFieldValidator ID="reqCargo" runat="server" ControlToValidate="txtCargo" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Telephone %>" /> <asp:TextBox ID="txtTelefono" runat="server" />
    </td></tr></table>
    
    <table><tr><td id="tdOriginCertificate_01" runat="server"></td></tr></table>
    <table><tr><td id="tdOriginCertificate_02" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Fax %>" /> <asp:TextBox ID="txtFax" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SignatureDate %>" /> <asp:TextBox ID="txtFechaFirma" runat="server" />
    <asp:Button ID="btnSign" Text="<%$ Resources:SupplyTrack, Sign %>" runat="server" OnClick="btSign_click_ok" CausesValidation="false" />
    <table><tr><td id="tdOriginCertificate_03" runat="server"></td></tr></table>
    <table><tr><td id="tdOriginCertificate_04" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberOfSheets %>" /> <asp:TextBox ID="txtNumHojas" runat="server" />
    <asp:RequiredFieldValidator ID="reqCantHojas" runat="server" ControlToValidate="txtNumHojas" />
    <asp:CompareValidator ID="compHojas" runat="server" ControlToValidate="txtNumHojas" Operator="DataTypeCheck" Type="Integer" />
    </td></tr></table>
    
    <asp:Label ID="lblImagen" runat="server" />
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cusError" runat="server" />
    <asp:Label ID="lblMensajes2" runat="server" />
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnDetalle" runat="server" OnClick="btnDetalle_Click" />
    <asp:DataGrid ID="grdCertificadOrigen" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" AllowSorting="true" OnSelectedIndexChanged="grdCertificadOrigen_SelectedIndexChanged">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" Text="<%$ Resources:SupplyTrack, Select %>" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdCompania" Visible="false" />
            <asp:BoundColumn DataField="IdCertificadoOrigen" Visible="false" />
            <asp:BoundColumn DataField="TipoCertificado" SortExpression="TipoCertificado" />
            <asp:BoundColumn DataField="Referencia" SortExpression="Referencia" />
            <asp:BoundColumn DataField="Vigencia" Visible="false" />
            <asp:BoundColumn DataField="Exportador" SortExpression="Exportador" />
            <asp:BoundColumn DataField="PaisOperacion" SortExpression="PaisOperacion" />
            <asp:BoundColumn DataField="Importador" SortExpression="Importador" />
            <asp:BoundColumn DataField="PaisImportacion" SortExpression="PaisImportacion" />
            <asp:BoundColumn DataField="Tratado" SortExpression="Tratado" />
            <asp:BoundColumn DataField="FechaIni" SortExpression="FechaIni" />
            <asp:BoundColumn DataField="FechaFin" SortExpression="FechaFin" />
            <asp:BoundColumn DataField="IdPaisOperacion" Visible="false" />
            <asp:BoundColumn DataField="IdPaisImportacion" Visible="false" />
            <asp:BoundColumn DataField="Culture" Visible="false" />
            <asp:BoundColumn DataField="IdExportador" Visible="false" />
            <asp:BoundColumn DataField="IdImportador" Visible="false" />
            <asp:BoundColumn DataField="IsCertificate" Visible="false" />
            <asp:BoundColumn DataField="IdTratado" Visible="false" />
            <asp:BoundColumn DataField="RepresLegal" Visible="false" />
            <asp:BoundColumn DataField="RepresEmpresa" Visible="false" />
            <asp:BoundColumn DataField="RepresCargo" Visible="false" />
            <asp:BoundColumn DataField="RepresTelefono" Visible="false" />
            <asp:BoundColumn DataField="RepresFax" Visible="false" />
            <asp:BoundColumn DataField="FechaFirma" Visible="false" />
            <asp:BoundColumn DataField="NumHojas" Visible="false" />
            <asp:BoundColumn DataField="Activo" Visible="false" />
            <asp:BoundColumn DataField="Observaciones" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <div id="divDetalleCertificado" runat="server"></div>
    <asp:Label ID="lblDetalleCertificado" runat="server" />
    <asp:DataGrid ID="grdDetalleCertificado" runat="server" AutoGenerateColumns="false" ShowFooter="true">
        <Columns>
            <asp:BoundColumn DataField="IdCertificadoOrigenDetalle" />
            <asp:TemplateColumn><ItemTemplate><%# Eval("Factura") %></ItemTemplate><FooterTemplate><asp:TextBox ID="txtFactura" runat="server" /><input type="button" id="btnFactura" runat="server" value="..." onclick="__doPostBack('ShowPartsXPart', 'Invoice')" /></FooterTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><%# Eval("PartePlanta") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <asp:TextBox ID="txtNumParte" runat="server" /></FooterTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="ParteProveedor" />
            <asp:BoundColumn DataField="Descripcion" />
            <asp:BoundColumn DataField="Cantidad" />
            <asp:BoundColumn DataField="UMC" />
            <asp:BoundColumn DataField="Fraccion" />
            <asp:BoundColumn DataField="CriterioPreferencial" />
            <asp:BoundColumn DataField="Productor" />
            <asp:BoundColumn DataField="MetodoUtilizado" />
            <asp:BoundColumn DataField="PaisOrigen" />
            <asp:BoundColumn DataField="OtrasInstancias" />
            <asp:TemplateColumn><ItemTemplate><asp:DataGrid ID="grdLstOtrosPaises" runat="server" ShowHeader="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="RazonSocial" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, TraceValue %>"><ItemTemplate><asp:Label ID="lblTraceValue" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnNuevoDetalle" runat="server" OnClientClick="__doPostBack('ShowPartsXPart', 'Part'); return false;" />
    <asp:Button ID="btnEliminarDetalle" runat="server" OnClick="btnEliminarDetalle_Click" />
    <asp:Button ID="btnVerTodos" runat="server" />
    <asp:Button ID="btnCerrarDetalle" runat="server" OnClick="btnCerrarDetalle_Click" />
    <input type="hidden" id="txtDesplegar" runat="server" />
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <table><tr id="trExpander" runat="server"><td></td></tr></table>
    <div id="lblTipoEntidadE" runat="server"></div>
    <asp:Label ID="lblExpandableContainer" runat="server" />
    <table><tr id="trGrd" runat="server"><td></td></tr></table>
    <obougrid:Grid ID="grdHistory" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdHistory_Select">
        <Columns>
            <obougrid:Column DataField="IdCertificadoOrigen" Visible="false" />
            <obougrid:Column DataField="FechaIni" />
            <obougrid:Column DataField="FechaFin" />
            <obougrid:Column DataField="FechaFirma" />
            <obougrid:Column DataField="Date" />
            <obougrid:Column DataField="IdCOValid" Visible="false" />
        </Columns>
    </obougrid:Grid>
    <asp:CompareValidator ID="compFechaInicial" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaIni" Operator="DataTypeCheck" Type="Date" />
    <asp:CompareValidator ID="comFechas" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaFin" ControlToCompare="txtFechaIni" Operator="GreaterThanEqual" Type="Date" />
    <asp:CompareValidator ID="compFechaFirma" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaFirma" Operator="DataTypeCheck" Type="Date" />
    <input type="button" id="btnFechaIni" value="<%$ Resources:SupplyTrack, StartDate %>" runat="server" />
    <input type="button" id="btnFechaFin" value="<%$ Resources:SupplyTrack, EndDate %>" runat="server" />
    <input type="button" id="btnfechafirma" value="<%$ Resources:SupplyTrack, SignatureDate %>" runat="server" />
    <img id="imgFechaInicial" runat="server" alt="" />
    <img id="imgFechaFinal" runat="server" alt="" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>

</form>
</body>
</html>
