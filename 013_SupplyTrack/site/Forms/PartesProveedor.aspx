<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.PartesProveedor" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="suppcont" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- PartesProveedor (module 07): the suppliers of a part (Tipo=Parte) or customers of a model and the number, fraction, unit and price each gives it (IdParte, TipoVentana=M). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblPartePlanta" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpGeneral" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMensajes" runat="server" />
    <table id="Principal" runat="server"><tr><td></td></tr></table>
    <table><tr id="Cuerpo" runat="server"><td></td></tr></table>
    <input type="text" id="txtEntidad" runat="server" />
    <asp:Button ID="btnDetalleProveedor" Text="<%$ Resources:SupplyTrack, SupplierDetail %>" runat="server" OnClick="btnDetalleProveedor_Click" />
    <asp:Button ID="lnkProveedores" Text="<%$ Resources:SupplyTrack, Suppliers %>" runat="server" OnClick="lnkProveedores_Click" />
    <asp:RequiredFieldValidator ID="reqEntidad" runat="server" ControlToValidate="txtEntidad" Text="*" />
    <input type="hidden" id="txtIdEntidad" runat="server" />
    <table><tr id="tr18" runat="server"><td></td></tr></table>
    <div id="lblSupplierName" runat="server"></div>
    <table><tr id="tr1" runat="server"><td></td></tr></table>
    <div id="lblDetProveedor" runat="server"></div>
    <table><tr id="tr2" runat="server"><td></td></tr></table>
    <asp:Label ID="lblUMP" runat="server" />
    <input type="hidden" id="txtIdUMP" runat="server" />
    <table><tr id="tr3" runat="server"><td></td></tr></table>
    <asp:DropDownList ID="cmbUMC" runat="server" />
    <asp:RangeValidator ID="ranUMC" runat="server" ControlToValidate="cmbUMC" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <table><tr id="tr4" runat="server"><td></td></tr></table>
    <table><tr id="tr5" runat="server"><td></td></tr></table>
    <table><tr id="tr6" runat="server"><td></td></tr></table>
    <asp:Label ID="lblParteProveedor" runat="server" />
    <asp:TextBox ID="txtParteProveedor" runat="server" />
    <asp:RequiredFieldValidator ID="reqParteProv" runat="server" ControlToValidate="txtParteProveedor" />
    <table><tr id="tr31" runat="server"><td></td></tr></table>
    <asp:Label ID="lblREV" runat="server" />
    <asp:TextBox ID="txtREV" runat="server" />
    <asp:Label ID="lblSOLMEREN" runat="server" />
    <asp:TextBox ID="txtSOLMEREN" runat="server" />
    <table><tr id="tr32" runat="server"><td></td></tr></table>
    <asp:Label ID="lblStatus" runat="server" />
    <asp:TextBox ID="txtStatus" runat="server" />
    <table><tr id="tr33" runat="server"><td></td></tr></table>
    <asp:Label ID="lblSupplierData" runat="server" />
    <asp:TextBox ID="txtSupplierData" runat="server" />
    <table><tr id="tr7" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValorationMethod %>" /> <asp:DropDownList ID="cboMetodoValoracion" runat="server" />
    <table><tr id="tr8" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Countries %>" /> <asp:DropDownList ID="cmbPaises" runat="server" />
    <table><tr id="tr9" runat="server"><td></td></tr></table>
    <asp:Label ID="lblPrice" runat="server" />
    <asp:TextBox ID="txtPrice" runat="server" />
    <asp:RegularExpressionValidator ID="revPrice" runat="server" ControlToValidate="txtPrice" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblCurrency" runat="server" />
    <asp:DropDownList ID="ddlCurrency" runat="server" />
    <table><tr id="tr10" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Fraction %>" /> <asp:TextBox ID="txtFraccion" runat="server" />
    <table><tr id="tr11" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescFraccion" runat="server" />
    <table><tr id="tr12" runat="server"><td></td></tr></table>
    <div id="lbl_UMT" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitsOfMeasure %>" /> <asp:CheckBoxList ID="chkUnidadesMedida" runat="server" />
    <table><tr id="tr13" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Height %>" /> <asp:TextBox ID="txtHeight" runat="server" OnTextChanged="txtHeight_TextChanged" />
    <asp:RangeValidator ID="Rangevalidator1" runat="server" ControlToValidate="txtWidth" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <input type="radio" id="rdbInches" runat="server" name="rdbInches" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, inches %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Width %>" /> <asp:TextBox ID="txtWidth" runat="server" />
    <asp:RangeValidator ID="Rangevalidator2" runat="server" ControlToValidate="txtWidth" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Length %>" /> <asp:TextBox ID="txtLength" runat="server" />
    <asp:RangeValidator ID="Rangevalidator3" runat="server" ControlToValidate="txtWidth" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <table><tr id="tr14" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Weight %>" /> <asp:TextBox ID="txtWeight" runat="server" />
    <asp:RequiredFieldValidator ID="reqWeight" runat="server" ControlToValidate="txtWeight" Text="*" />
    <asp:RegularExpressionValidator ID="regexpWeight" runat="server" ControlToValidate="txtWeight" ValidationExpression=".*" Text="*" />
    <input type="radio" id="rdbPounds" runat="server" name="rdbPounds" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pounds %>" />
    <table><tr id="tr15" runat="server"><td></td></tr></table>
    <table><tr id="tr16" runat="server"><td></td></tr></table>
    <asp:Label ID="lblLine" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Line %>" /> <asp:RadioButtonList ID="rblLine" runat="server" OnSelectedIndexChanged="rblLine_SelectedIndexChanged" />
    <table><tr id="tr17" runat="server"><td></td></tr></table>
    <table><tr id="tr19" runat="server"><td></td></tr></table>
    <table><tr id="trSeller" runat="server"><td></td></tr></table>
    <asp:Label ID="lblSeller" runat="server" />
    <asp:Literal ID="Literal11" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Seller %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompSeller" runat="server" WebServiceType="UsersUserName" />
    <asp:Label ID="Label12" runat="server" />
    <table><tr id="trAssignedPercentage" runat="server"><td></td></tr></table>
    <asp:Label ID="lblAssignedPercentage" runat="server" />
    <asp:Literal ID="Literal1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AssignedPercentage %>" /> <asp:TextBox ID="txtAssignedPercentage" runat="server" />
    <asp:Label ID="Label7" runat="server" />
    <asp:Label ID="lblValidPercentage" runat="server" />
    <asp:RegularExpressionValidator ID="revAssignedPercentage" runat="server" ControlToValidate="txtAssignedPercentage" ValidationExpression=".*" Text="*" />
    <asp:CustomValidator ID="cvMaximumAllowedPercentage" runat="server" Text="*" />
    <table><tr id="tr20" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDedicatedTime" runat="server" />
    <asp:Literal ID="Literal2" runat="server" />
    <asp:UpdatePanel ID="updateDedicated" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtDedicated" runat="server" AutoPostBack="true" OnTextChanged="txtDedicated_TextChanged" />
    <asp:Label ID="lblDays" runat="server" />
    <asp:Label ID="lblRequired" runat="server" />
    <asp:RegularExpressionValidator ID="revDedicatedTime" runat="server" ControlToValidate="txtDedicated" ValidationExpression=".*" Text="*" />
    <table><tr id="tr21" runat="server"><td></td></tr></table>
    <asp:Label ID="lblTransitTime" runat="server" />
    <asp:Literal ID="Literal3" runat="server" />
    <asp:UpdatePanel ID="updateTransit" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transit %>" /> <asp:TextBox ID="txtTransit" runat="server" AutoPostBack="true" OnTextChanged="txtTransit_TextChanged" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblRequiredTransit" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtParteProveedor" ValidationExpression=".*" Text="*" />
    <table><tr id="tr22" runat="server"><td></td></tr></table>
    <asp:Label ID="lblHandlingTime" runat="server" />
    <asp:Literal ID="Literal7" runat="server" />
    <asp:UpdatePanel ID="updateHandling" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Handling %>" /> <asp:TextBox ID="txtHandling" runat="server" AutoPostBack="true" OnTextChanged="txtHandling_textChanged" />
    <asp:Label ID="Label3" runat="server" />
    <asp:Label ID="lblRequiredHandaling" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtParteProveedor" ValidationExpression=".*" Text="*" />
    <table><tr id="tr23" runat="server"><td></td></tr></table>
    <asp:Label ID="lblTotalLeadTime" runat="server" />
    <asp:Literal ID="Literal4" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Total %>" /> <asp:TextBox ID="txtTotal" runat="server" />
    <asp:Label ID="Label6" runat="server" />
    <asp:Label ID="lblRequiredTotal" runat="server" />
    <table><tr id="tr30" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDaysNotification" runat="server" />
    <asp:Literal ID="Literal8" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Days %>" /> <asp:TextBox ID="txtDays" runat="server" />
    <asp:Label ID="Label8" runat="server" />
    <asp:Label ID="lblRequiredDays" runat="server" />
    <table><tr id="tr24" runat="server"><td></td></tr></table>
    <asp:Label ID="lblPlanner" runat="server" />
    <asp:Literal ID="Literal5" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Planner %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompPlanner" runat="server" WebServiceType="UsersUserName" />
    <asp:Label ID="lblRequiredPlanner" runat="server" />
    <table><tr id="tr25" runat="server"><td></td></tr></table>
    <asp:Label ID="lblPurchaser" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <asp:Label ID="Label2" runat="server" />
    <table><tr id="tr34" runat="server"><td></td></tr></table>
    <asp:Label ID="lblProgramManager" runat="server" />
    <asp:Literal ID="Literal34" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProgramManager %>" /> <asp:DropDownList ID="dropDownUsersMyCompany" runat="server" />
    <table><tr id="tr28" runat="server"><td></td></tr></table>
    <asp:Label ID="lblTransport" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transport %>" /> <asp:DropDownList ID="cmbTransport" runat="server" />
    <asp:Label ID="Label5" runat="server" />
    <table><tr id="tr29" runat="server"><td></td></tr></table>
    <asp:Label ID="lblEquipment" runat="server" />
    <asp:Literal ID="Literal6" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipment %>" /> <asp:DropDownList ID="cmbEquipment" runat="server" />
    <asp:Label ID="Label4" runat="server" />
    <asp:Literal ID="lblSpecialProgram" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SpecialProgram %>" /> <asp:DropDownList ID="ddlSpecialProgram" runat="server" />
    <asp:Literal ID="lblCertificateNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CertificateNumber %>" /> <asp:TextBox ID="txtCertificateNumber" runat="server" />
    <asp:Literal ID="lblEligibilityStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EligibilityStatus %>" /> <asp:DropDownList ID="ddlEligibilityStatus" runat="server" />
    <asp:Label ID="lblEligibilityPeriod" runat="server" />
    <asp:Literal ID="literal12" runat="server" />
    <asp:Label ID="lblEligibilityStartDate" runat="server" />
    <asp:Literal ID="literal13" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EligibilityStartDate %>" /> <asp:TextBox ID="txtEligibilityStartDate" runat="server" />
    <dramcale:Calendar ID="dteEligibilityStartDate" runat="server" DatePickerMode="true" TextBoxId="txtEligibilityStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeEligibilityStartDate" runat="server" TargetControlID="txtEligibilityStartDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevEligibilityStartDate" runat="server" ControlExtender="meeEligibilityStartDate" ControlToValidate="txtEligibilityStartDate" Text="*" />
    <asp:Label ID="lblEligibilityEndDate" runat="server" />
    <asp:Literal ID="literal14" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EligibilityEndDate %>" /> <asp:TextBox ID="txtEligibilityEndDate" runat="server" />
    <dramcale:Calendar ID="dteEligibilityEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEligibilityEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeEligibilityEndDate" runat="server" TargetControlID="txtEligibilityEndDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevEligibilityEndDate" runat="server" ControlExtender="meeEligibilityEndDate" ControlToValidate="txtEligibilityEndDate" Text="*" />
    <asp:Label ID="lblDefaultCarrier" runat="server" />
    <asp:Literal ID="literalCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultCarrier %>" /> <asp:DropDownList ID="ddlDefaultCarrier" runat="server" />
    <asp:Label ID="lblCarrierExpiration" runat="server" />
    <asp:Literal ID="literalCarrierExp" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CarrierExpirationDate %>" /> <asp:TextBox ID="txtCarrierExpiration" runat="server" />
    <dramcale:Calendar ID="dteCarrierExpiration" runat="server" DatePickerMode="true" TextBoxId="txtCarrierExpiration" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeCarrierExpiration" runat="server" TargetControlID="txtCarrierExpiration" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevCarrierExpiration" runat="server" ControlExtender="meeCarrierExpiration" ControlToValidate="txtCarrierExpiration" Text="*" />
    <asp:Label ID="lbFormatoFechaCarrier" runat="server" />
    <asp:Label ID="lbDefaultCustomBroker" runat="server" />
    <asp:Literal ID="literal9" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultCustomsBroker %>" /> <asp:DropDownList ID="ddlDefaultCustomBroker" runat="server" />
    <asp:Label ID="ltCustomBrokerExpiration" runat="server" />
    <asp:Literal ID="literal10" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomBrokerExpiration %>" /> <asp:TextBox ID="txtCustomBrokerExpiration" runat="server" />
    <dramcale:Calendar ID="dteCustomBrokerExpiration" runat="server" DatePickerMode="true" TextBoxId="txtCustomBrokerExpiration" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeCustomBrokerExpiration" runat="server" TargetControlID="txtCustomBrokerExpiration" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevCustomBrokerExpiration" runat="server" ControlExtender="meeCustomBrokerExpiration" ControlToValidate="txtCustomBrokerExpiration" Text="*" />
    <asp:Label ID="lbFormatoFechaCustomBroker" runat="server" />
    <table><tr id="tr26" runat="server"><td></td></tr></table>
    <asp:CustomValidator ID="custError" runat="server" />
    <table><tr id="tr27" runat="server"><td></td></tr></table>
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnEliminar" runat="server" OnClick="btnEliminar_Click" />
    <input type="button" id="btnEmpaques" runat="server" />
    <asp:Button ID="btnManufacturingTime" Text="<%$ Resources:SupplyTrack, ManufacturingTime %>" runat="server" />
    <input type="button" id="btnExcepciones" runat="server" />
    <asp:Label ID="lblMensajes2" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdPartesProveedores" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdPartesProveedores_SelectedIndexChanged">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, SupplierPartId %>" DataField="IdParteProveedor" />
            <asp:BoundColumn DataField="Entidad" HeaderText="<%$ Resources:SupplyTrack, Entity %>" />
            <asp:BoundColumn DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" />
            <asp:BoundColumn DataField="NumeroParteProveedor" HeaderText="<%$ Resources:SupplyTrack, SupplierPartNumber %>" />
            <asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
            <asp:BoundColumn DataField="Precio" HeaderText="<%$ Resources:SupplyTrack, Price %>" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundColumn DataField="Alto" HeaderText="<%$ Resources:SupplyTrack, Height %>" />
            <asp:BoundColumn DataField="Ancho" HeaderText="<%$ Resources:SupplyTrack, Width %>" />
            <asp:BoundColumn DataField="Largo" HeaderText="<%$ Resources:SupplyTrack, Length %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, EntityId %>" DataField="IdEntidad" />
            <asp:TemplateColumn><ItemTemplate> <asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Country %>" DataField="IdPais" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, UMC %>" DataField="IdUMC" />
            <asp:BoundColumn DataField="DescripcionFraccion" HeaderText="<%$ Resources:SupplyTrack, FractionDescription %>" />
            <asp:BoundColumn DataField="Planner" HeaderText="<%$ Resources:SupplyTrack, Planner %>" />
            <asp:BoundColumn DataField="Buyer" HeaderText="<%$ Resources:SupplyTrack, Buyer %>" />
            <asp:BoundColumn Visible="false" DataField="IdTipoTransporte" />
            <asp:BoundColumn Visible="false" DataField="IdEquipo" />
            <asp:BoundColumn DataField="Porcentaje" HeaderText="<%$ Resources:SupplyTrack, Percentage %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, DaysBeforeNotice %>" DataField="DiasAntesNotificacion" />
            <asp:BoundColumn Visible="false" DataField="IdCarrier" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, CarrierExpirationDate %>" DataField="VencimientoCarrier" />
            <asp:BoundColumn Visible="false" DataField="IdAgenteAduanal" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, CustomBrokerExpiration %>" DataField="VencimientoAgenteAduanal" />
            <asp:BoundColumn DataField="MetodoValoracion" HeaderText="<%$ Resources:SupplyTrack, ValuationMethod %>" />
            <asp:BoundColumn DataField="Peso" HeaderText="<%$ Resources:SupplyTrack, Weight %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, SOLMEREN %>" DataField="SOLMEREN" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, REV %>" DataField="REV" />
            <asp:BoundColumn DataField="Status" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, SupplierData %>" DataField="SupplierData" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, SpecialProgram %>" DataField="IdSpecialProgram" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, EligibilityStatus %>" DataField="IdEligibilityStatus" />
            <asp:BoundColumn DataField="CertificateNumber" HeaderText="<%$ Resources:SupplyTrack, CertificateNumber %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, EligibilityStartDate %>" DataField="EligibilityStartDate" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, EligibilityEndDate %>" DataField="EligibilityEndDate" />
        </Columns>
    </asp:DataGrid>
    <input type="hidden" id="txtIdParteProveedor" runat="server" />
    <suppcont:ScriptSection ID="ScriptSection1" runat="server" />
<script type="text/javascript">
function updateParteRelacionada() { stControl('txtParteProveedor').disabled = true; }
function parteRelacionada(idParteProveedor) {
    var rows = stControl('grdPartesProveedores').rows;
    for (var i = 0; i < rows.length; i++)
        if (rows[i].cells.length > 14 && rows[i].cells[1].innerText.trim() == idParteProveedor) rows[i].cells[14].querySelector('input').checked = false;
}
</script>
</asp:Content>
