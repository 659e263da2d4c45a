<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConsultarPrepedimentos" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- ConsultarPrepedimentos (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Entities %>" /> <asp:DropDownList ID="cmbEntidades" runat="server" />
    <input type="button" id="btnConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <div id="Encabezado" runat="server"></div>
    <input type="button" id="btnNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Label ID="lblTitulo" runat="server" />
    <input type="button" id="ButtonNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="ButtonConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" />
    <asp:UpdatePanel ID="udpTitle" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="ButtonConsultar2" value="<%$ Resources:SupplyTrack, Search %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:RadioButtonList ID="rblNuevoRectificacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblNuevoRectificacion_OnSelectedIndexChanged"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, New %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Rectification %>" /></asp:RadioButtonList>
    <asp:UpdatePanel ID="udpNuevo" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblConsolidado" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Consolidated %>" /> <asp:CheckBox ID="chkConsolidated" runat="server" />
    <asp:Label ID="lblTipoOperacion" runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" />
    <asp:DropDownList ID="cmbTipoOperacionNuevo" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbTipoOperacionNuevo_SelectedIndexChanged"><asp:ListItem Value="-1" Text="<%$ Resources:SupplyTrack, Select %>" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /></asp:DropDownList>
    <asp:UpdatePanel ID="udpRectificacion" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblNumeroPedimentoR1" runat="server" Text="<%$ Resources:SupplyTrack, PedimentNumber %>" />
    <asp:TextBox ID="txtNumeroPedimentoR1" runat="server" />
    <asp:RequiredFieldValidator ID="reqTxtNumeroPedimentoR1" runat="server" ControlToValidate="txtNumeroPedimentoR1" ValidationGroup="R1" Text="*" />
    <asp:Label ID="lblPatenteR1" runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" />
    <asp:TextBox ID="txtPatenteR1" runat="server" />
    <asp:RequiredFieldValidator ID="reqTxtPatenteR1" runat="server" ControlToValidate="txtPatenteR1" ValidationGroup="R1" Text="*" />
    <asp:Label ID="lblAduanaR1" runat="server" Text="<%$ Resources:SupplyTrack, Aduana %>" />
    <asp:TextBox ID="txtAduanaR1" runat="server" />
    <asp:RequiredFieldValidator ID="reqTxtAduanaR1" runat="server" ControlToValidate="txtAduanaR1" ValidationGroup="R1" Text="*" />
    <asp:Button ID="btnRectificar" Text="<%$ Resources:SupplyTrack, Rectify %>" runat="server" OnClick="btnRectificar_OnClick" ValidationGroup="R1" />
    <asp:HiddenField ID="hdfIdPrepedimentoToR1" runat="server" />
    <asp:HiddenField ID="hdfTipoOperacionToR1" runat="server" />
    <asp:Label ID="lblErrorR1" runat="server" />
    <input type="button" id="btnNuevo2" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:Button ID="btnNueva" Text="<%$ Resources:SupplyTrack, NewFem %>" runat="server" OnClick="btnNueva_Click" CausesValidation="false" />
    <input type="radio" id="radReferencia" name="radBusqueda" runat="server" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reference %>" />
    <input type="text" id="txtReferencia" runat="server" />
    <table><tr id="trCampos6" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="txtNumeroPedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AduanaDespacho %>" /> <asp:TextBox ID="txtAduanaDespacho" runat="server" />
    <asp:UpdatePanel ID="udpTipoEntidadD" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <div id="lblTipoEntidadD" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:RadioButtonList ID="radTiposEntidadesD" runat="server" AutoPostBack="true" OnSelectedIndexChanged="radTiposEntidadesD_SelectedIndexChanged" />
    <input type="hidden" id="txtDesplegarEntidadD" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel4" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="text" id="txtEntidad" runat="server" />
    <asp:UpdatePanel ID="udpEntidades" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnEntidades" Text="<%$ Resources:SupplyTrack, Entities %>" runat="server" />
    <asp:Button ID="ConsultarEntidad1" Text="<%$ Resources:SupplyTrack, ConsultEntity %>" runat="server" />
    <asp:UpdatePanel ID="udpTipoEntidadO" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <div id="lblTipoEntidadO" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityType %>" /> <asp:RadioButtonList ID="radTiposEntidadesO" runat="server" AutoPostBack="true" OnSelectedIndexChanged="radTiposEntidadesO_SelectedIndexChanged" />
    <input type="hidden" id="txtDesplegarEntidadO" runat="server" />
    <asp:UpdatePanel ID="udpTipoEntidadO_1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:DropDownList ID="cmbEntidadesO" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbEntidadesO_SelectedIndexChanged" />
    <asp:UpdatePanel ID="udpTiposOperación" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationTypes %>" /> <asp:DropDownList ID="cmbTiposOperacion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbTiposOperacion_SelectedIndexChanged"><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="-1" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /></asp:DropDownList>
    <asp:UpdatePanel ID="udpClavesPedimentos" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentoKeys %>" /> <asp:DropDownList ID="cmbClavesPedimentos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbClavesPedimentos_SelectedIndexChanged"><asp:ListItem Value="-1" /></asp:DropDownList>
    <table><tr id="trCampos7" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="udpRegimenes" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Regimes %>" /> <asp:DropDownList ID="cmbRegimenes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbRegimenes_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:TextBox ID="txtPatente" runat="server" />
    <asp:CheckBox ID="cheActivo" runat="server" Checked="true" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calFechaInicial" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlExtender="meeDate" ControlToValidate="txtFechaInicial" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
    <ajax:MaskedEditExtender ID="meeFechaFinal" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calFechaFinal" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="compFechaFinal" runat="server" ControlToValidate="txtFechaFinal" ControlToCompare="txtFechaInicial" Operator="GreaterThanEqual" Type="Date" Text="*" />
    <ajax:MaskedEditValidator ID="mevFechaFinal" runat="server" ControlExtender="meeFechaFinal" ControlToValidate="txtFechaFinal" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:DropDownList ID="cmbEstatus" runat="server"><asp:ListItem Value="-1" Text="<%$ Resources:SupplyTrack, All %>" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SAAIM3 %>" /> <asp:DropDownList ID="ddlSAAIM3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Authorized %>" /> <asp:DropDownList ID="cboAutorizado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Createdby %>" /> <asp:DropDownList ID="ddlCreatedBy" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDetails %>" /> <asp:DropDownList ID="ddlInvoiceDetails" runat="server" />
    <asp:UpdatePanel ID="udpUbicacionMerc" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="text" id="txtNumUbicacionMerc" runat="server" />
    <input type="hidden" id="txtIdUbicacionMerc" runat="server" />
    <asp:Button ID="btnValUbicacionMerc" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValUbicacionMerc_Click" />
    <asp:Button ID="DesplegarDatosUbicacionMerc" Text="<%$ Resources:SupplyTrack, ShowMerchandiseLocationData %>" runat="server" />
    <input type="button" id="btnUbicacionMercancia" value="<%$ Resources:SupplyTrack, MerchandiseLocation %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MultipleLocations %>" /> <asp:RadioButtonList ID="rdbMultiLocation" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TrackingNumber %>" /> <asp:TextBox ID="txtTrackingNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TipoPedimento %>" /> <asp:RadioButtonList ID="rdbTypePedimento" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Consolidated %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Individual_ %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SentToCustomsBroker %>" /> <asp:CheckBox ID="chkSentToCustomBroker" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblDatosUbicacion" runat="server"></div>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblInfoDatosUbicacion" runat="server"></div>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <asp:UpdatePanel ID="udpGrdResult" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:DataGrid ID="grdPrepedimentos" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="20" OnItemDataBound="grdPrepedimentos_ItemDataBound" OnItemCommand="grdPrepedimentos_ItemCommand" OnSelectedIndexChanged="grdPrepedimentos_SelectedIndexChanged">
        <Columns>
            <asp:TemplateColumn SortExpression="REFERENCIA"><ItemTemplate>
                <a id="aReferenceNumber" runat="server" href='<%# "Prepedimento.aspx?IdPrepedimento=" + Eval("IDPREPEDIMENTO") + "&IdTipoOperacion=" + Eval("IDTIPOOPERACION") %>'><%# Eval("REFERENCIA") %></a>
                <asp:LinkButton ID="lkbReferenceNumber" runat="server" CommandName="SCM" CommandArgument='<%# Eval("IDPREPEDIMENTO") %>' Text='<%# Eval("REFERENCIA") %>' />
            </ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="NUMERO" HeaderText="<%$ Resources:SupplyTrack, Number %>" SortExpression="NUMERO" />
            <asp:BoundColumn DataField="OPERACION" HeaderText="<%$ Resources:SupplyTrack, Operation %>" SortExpression="OPERACION" />
            <asp:BoundColumn DataField="ENTIDADOPERACION" SortExpression="ENTIDADOPERACION" />
            <asp:BoundColumn DataField="ENTIDADDESPACHO" SortExpression="ENTIDADDESPACHO" />
            <asp:BoundColumn DataField="FECHAPAGO" SortExpression="FECHAPAGO" />
            <asp:BoundColumn DataField="FECHAPRESENTACION" SortExpression="FECHAPRESENTACION" />
            <asp:BoundColumn DataField="CLAVEPEDIMENTO" SortExpression="CLAVEPEDIMENTO" />
            <asp:BoundColumn DataField="ADUANA" HeaderText="<%$ Resources:SupplyTrack, Custom %>" SortExpression="ADUANA" />
            <asp:BoundColumn DataField="REGIMEN" HeaderText="<%$ Resources:SupplyTrack, Regimen %>" SortExpression="REGIMEN" />
            <asp:ButtonColumn DataTextField="REFERENCIA" CommandName="Select" Visible="false" />
            <asp:BoundColumn DataField="IDPREPEDIMENTO" Visible="false" />
            <asp:TemplateColumn Visible="false"><ItemTemplate><asp:LinkButton ID="lkbAddSCM" runat="server" CommandName="AddSCM" CommandArgument='<%# Eval("IDPREPEDIMENTO") %>' Text="+" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:UpdatePanel ID="udpSelectedPediments" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdSelectedPeds" runat="server" AutoGenerateColumns="false" OnRowDeleting="grdSelectedPeds_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PrepedimentoId %>"><ItemTemplate><asp:Label ID="lblIdPrepedimento" runat="server" Text='<%# Eval("IdPrepedimento") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnCreateFromPediments" Text="<%$ Resources:SupplyTrack, CreateFromPedimentos %>" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel5" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:CustomValidator ID="custError" runat="server" />
    <input type="hidden" id="txtAreaVisible" runat="server" />
    <input type="hidden" id="txtTipoConsulta" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpRectificarPedimento" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgRectificarPedimento" runat="server">
    <asp:Label ID="lblMessageStatusRectificacion" runat="server" Text="<%$ Resources:SupplyTrack, ConfirmRectificationText2 %>" />
    <asp:Button ID="btnAcceptRectificacion" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnAcceptRectificacion_OnClick" />
    <asp:Button ID="btnCancelRectificacion" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelRectificacion_OnClick" />
    </dramwind:Dialog>
<script type="text/javascript">
var ConsultarPrepedimentos = { txtNumUbicacionMerc: document.getElementById('<%= txtNumUbicacionMerc.ClientID %>'), txtAreaVisible: document.getElementById('<%= txtAreaVisible.ClientID %>') };
</script>
</asp:Content>
