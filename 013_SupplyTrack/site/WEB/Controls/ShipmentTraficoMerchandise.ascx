<%-- The shipment's merchandise (SupplyTrack.WEB.Controls.ShipmentTraficoMerchandise) on Pag_Shipment: invoice lines by equipment, damages, hazardous material --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ShipmentTraficoMerchandise" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="VisorImagenes" Src="~/WEB/UserControls/VisorImagenes.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="Autocomplete_Recipients" Src="~/WEB/UserControls/Autocomplete_Recipients.ascx" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<asp:HiddenField ID="MessagesIDsforInterval" runat="server" />
<asp:HiddenField ID="UserEmail" runat="server" />
<asp:HiddenField ID="hdnMessageId" runat="server" />
<asp:UpdatePanel ID="updMerchandise" runat="server" UpdateMode="Conditional"><ContentTemplate>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel5" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:HiddenField ID="hdnIdPortEntry" runat="server" />
    <asp:HiddenField ID="hdnOperationType" runat="server" />
    <asp:HiddenField ID="hdnIdSelectedInvoice" runat="server" />
    <asp:HiddenField ID="hdnIdSelectedEquipment" runat="server" />
    <asp:HiddenField ID="hdnIdIMT" runat="server" />
    <asp:HiddenField ID="hdnIdST" runat="server" />
    <asp:HiddenField ID="hdnLblEquipmentTypeV" runat="server" />
    <asp:HiddenField ID="hdnLblCargoTypeV" runat="server" />
    <asp:HiddenField ID="hdnTxaDamagedComments" runat="server" />
    <asp:HiddenField ID="hdnTxaHazMatComments" runat="server" />
    <asp:HiddenField ID="hdnIdBulkType" runat="server" />
    <asp:HiddenField ID="hdnIdPortEntryDetail" runat="server" />
    <asp:HiddenField ID="hdnIdDocumentReference" runat="server" />
    <asp:HiddenField ID="hdnVentana" runat="server" />
    <asp:HiddenField ID="hdnCulture" runat="server" />
    <asp:HiddenField ID="hdnArrivalDate" runat="server" />
    <asp:HiddenField ID="hdnDiscrepancy" runat="server" />
    <asp:HiddenField ID="hdnMatDescription" runat="server" />
    <asp:HiddenField ID="hdnReference" runat="server" />
    <asp:HiddenField ID="hdnGeneralDesc" runat="server" />
    <asp:HiddenField ID="hdnSendNotificacion" runat="server" ClientIDMode="Static" />
    <asp:HiddenField ID="hdnCreatedBy" runat="server" />
    <asp:HiddenField ID="hdnNumDetalles" runat="server" />
    <asp:HiddenField ID="hdnIsPop" runat="server" />
    <asp:HiddenField ID="hdnTipoPop" runat="server" />
    <asp:HiddenField ID="hdnCloseAlert" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <table id="Encabezado" runat="server"><tr><td>
    <asp:Label ID="lblFechaCreacion" runat="server" />
    <asp:Label ID="lblFechaCreacionV" runat="server" />
    <asp:Label ID="lblRecibidoPor" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtAutoUser" runat="server" WebServiceType="UsersUserName" />
    <asp:Label ID="lblFecha" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtFecha" runat="server" />
    <dramcale:Calendar ID="calStartDate" runat="server" DatePickerMode="true" TextBoxId="txtFecha" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="compFecha" runat="server" ValidationGroup="Header" ControlToValidate="txtFecha" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtFecha" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidatorOrderDate" runat="server" ValidationGroup="Header" ControlExtender="meeDate" ControlToValidate="txtFecha" Text="*" />
    <asp:Label ID="lblMaterialQtyDiscr" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialQtyDiscr %>" /> <asp:RadioButtonList ID="rblMaterialQtyDiscr" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="Y" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="N" Selected="True" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Label ID="lblReferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reference %>" /> <asp:TextBox ID="txtReferencia" runat="server" />
    <asp:Label ID="lblDescripcionMercancia" runat="server" />
    <textarea id="txaDescripcionMercancia" runat="server"></textarea>
    <asp:Label ID="lblComentariosGenerales" runat="server" />
    <textarea id="txaComentariosGenerales" runat="server"></textarea>
    </td></tr></table>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel3" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <table id="btnEncabezado" runat="server"><tr><td>
    <asp:Label ID="lblErrorCabecera" runat="server" />
    <asp:Button ID="btnApplyCabecera" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="Header" OnClick="btnApplyCabecera_Click" />
    </td></tr></table>
    <asp:Label ID="lblInvoicesHeader" runat="server" />
    <asp:Label ID="lblEquipmentHeader" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoices %>" /> <asp:DropDownList ID="ddlInvoices" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlInvoices_SelectedIndexChanged" />
    <asp:Label ID="lblEquipmentNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipment %>" /> <asp:DropDownList ID="ddlEquipment" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlEquipment_SelectedIndexChanged" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:Label ID="lblInvoiceDateV" runat="server" />
    <asp:Label ID="lblEquipmentType" runat="server" />
    <asp:Label ID="lblEquipmentTypeV" runat="server" />
    <asp:Label ID="lblOrder" runat="server" />
    <asp:Label ID="lblOrderV" runat="server" />
    <asp:Button ID="btnOrderV" Text="<%$ Resources:SupplyTrack, Order %>" runat="server" />
    <asp:Label ID="lblCargoType" runat="server" />
    <asp:Label ID="lblCargoTypeV" runat="server" />
    <asp:Label ID="lblIncoterm" runat="server" />
    <asp:Label ID="lblIncotermV" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:Label ID="lblSupplierV" runat="server" />
    <asp:Label ID="lblInvoiceValue" runat="server" />
    <asp:Label ID="lblInvoiceValueV" runat="server" />
    <asp:Label ID="lblSubdivisionError" runat="server" />
    <dramwind:Dialog ID="dlgSubdivisionInvoice" runat="server">
        <asp:RadioButtonList ID="rblInvoiceSubdivision" runat="server"><asp:ListItem Value="FC" Selected="True" Text="<%$ Resources:SupplyTrack, FullInvoice %>" /><asp:ListItem Value="IC" Text="<%$ Resources:SupplyTrack, CompleteItems %>" /><asp:ListItem Value="PI" Text="<%$ Resources:SupplyTrack, PartialItems %>" /></asp:RadioButtonList>
        <input type="button" id="btnCancelSubdivision" value="<%$ Resources:SupplyTrack, CancelSubdivision %>" runat="server" onserverclick="btnCancelSubdivision_Click" CausesValidation="false" />
        <asp:Button ID="btnContinueSubdivision" Text="<%$ Resources:SupplyTrack, ContinueSubdivision %>" runat="server" OnClick="btnContinueSubdivision_Click" />
    </dramwind:Dialog>
    <div id="divSubdivison" runat="server">
        <asp:Panel ID="panelFacturaSubdivision" runat="server" />
        <asp:Repeater ID="repeaterFacturaSubdivion" runat="server">
                <HeaderTemplate><table><tr><th><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SelectAll %>" /> <asp:CheckBox ID="chkAllHeader" runat="server" /></th><th></th><th></th><th></th></tr></HeaderTemplate>
                <ItemTemplate><tr>
                    <td><asp:CheckBox ID="chkItemFactura" runat="server" Checked="true" /><asp:HiddenField ID="hdnIdDetalleFactura" runat="server" Value='<%# Eval("IdInvoiceDetail") %>' /></td>
                    <td><%# Eval("Item") %></td>
                    <td><asp:TextBox ID="txtCantidadItem" runat="server" Text='<%# Eval("CantidadActual") %>' /><asp:HiddenField ID="hdnCantidadDisponible" runat="server" Value='<%# Eval("Cantidad") %>' /><asp:HiddenField ID="hdnCantidadAnterior" runat="server" Value='<%# Eval("CantidadActual") %>' /><asp:HiddenField ID="hdnCantidadOriginal" runat="server" Value='<%# ((System.Data.DataRowView)Container.DataItem).Row.Table.Columns.Contains("CantidadOriginal") ? Eval("CantidadOriginal") : Eval("Cantidad") %>' /></td>
                    <td><asp:Label ID="lblCantidadNuevaVal" runat="server" /></td>
                </tr></ItemTemplate>
                <FooterTemplate></table></FooterTemplate>
            </asp:Repeater>
        <asp:Button ID="btnApplyItemsMerch" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyItemsMerch_Click" />
    </div>
    <asp:Label ID="lblDetallesHeader" runat="server" />
    <asp:Label ID="lblBulkType" runat="server" />
    <asp:Label ID="lblBulkTypeV" runat="server" />
    <asp:Label ID="lblGrossWeightKg" runat="server" />
    <asp:Label ID="lblGrossWeightKgV" runat="server" />
    <asp:Label ID="lblInvoiceBulks" runat="server" />
    <asp:Label ID="lblInvoiceBulksV" runat="server" />
    <asp:Label ID="lblGrossWeightLb" runat="server" />
    <asp:Label ID="lblGrossWeightLbV" runat="server" />
    <asp:Label ID="lblReceivedBulks" runat="server" />
    <asp:TextBox ID="txtReceivedBulks" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackageType %>" /> <asp:DropDownList ID="ddlTipoEmpaque" runat="server" />
    <asp:RequiredFieldValidator ID="ReqTipoEmpaque" runat="server" ValidationGroup="Merchandise" ControlToValidate="ddlTipoEmpaque" InitialValue="-1" Text="*" />
    <asp:RequiredFieldValidator ID="rfvReceivedBulks" runat="server" ValidationGroup="Merchandise" ControlToValidate="txtReceivedBulks" Text="*" />
    <asp:RegularExpressionValidator ID="REV1" runat="server" ValidationGroup="Merchandise" ControlToValidate="txtGrossWeightReceived" ValidationExpression="^\d+(\.\d+)?$" Text="*" />
    <asp:Label ID="lblGrossWeightReceived" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GrossWeightReceived %>" /> <asp:TextBox ID="txtGrossWeightReceived" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ValidationGroup="Merchandise" ControlToValidate="txtReceivedBulks" ValidationExpression="^\d+$" Text="*" />
    <input type="radio" id="rdbKilos" runat="server" name="PesoBruto" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Kilograms %>" />
    <input type="radio" id="rdbLibras" runat="server" name="PesoBruto" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pounds %>" />
    <asp:Label ID="lblLocation" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:DropDownList ID="ddlLocation" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredLocation" runat="server" ValidationGroup="Merchandise" ControlToValidate="ddlLocation" InitialValue="-1" Text="*" />
    <asp:Label ID="lblHazMat" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Hazmat %>" /> <asp:CheckBox ID="chkHazMat" runat="server" AutoPostBack="true" OnCheckedChanged="ChkMatPeligroso_CheckedChanged" />
    <input type="hidden" id="hdnDamMat" runat="server" />
    <asp:Label ID="lblBrands" runat="server" />
    <textarea id="txaBrands" runat="server"></textarea>
    <asp:Label ID="lblHazMatComments" runat="server" />
    <textarea id="txaHazMatComments" runat="server"></textarea>
    <asp:Label ID="lblTransfer" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transfer %>" /> <asp:DropDownList ID="ddlTransfer" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTransfer_SelectedIndexChanged" />
    <asp:Label ID="lblDamegedMaterial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DamagedMaterial %>" /> <asp:CheckBox ID="chkDamagedMat" runat="server" AutoPostBack="true" OnCheckedChanged="ChkDañado_CheckedChanged" />
    <input type="hidden" id="hdnHazMat" runat="server" />
    <asp:Label ID="lblShipmentsNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberOfShipments %>" /> <asp:DropDownList ID="ddlShipmentsNumber" runat="server" />
    <asp:Label ID="lblDamagedComments" runat="server" />
    <textarea id="txaDamagedComments" runat="server"></textarea>
    <asp:Label ID="lblTituloEquipo" runat="server" />
    <input type="button" id="btnImagenEquipo" value="<%$ Resources:SupplyTrack, EquipmentImage %>" runat="server" />
    <asp:Label ID="lblTituloMercancia" runat="server" />
    <input type="button" id="btnImagenMercancia" value="<%$ Resources:SupplyTrack, MerchandiseImage %>" runat="server" />
    <asp:PlaceHolder ID="PlaceHolder1" runat="server" />
    <img id="imgCompartirEquipo" runat="server" alt="" />
    <uc:VisorImagenes ID="CtrlVisorImagenesEqu" runat="server" />
    <asp:PlaceHolder ID="PlaceHolder2" runat="server" />
    <img id="imgCompartirMercancia" runat="server" alt="" />
    <uc:VisorImagenes ID="CtrlVisorImagenesMat" runat="server" />
</ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="grdMerchandise" EventName="RowCommand" /></Triggers></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel6" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblErrorMerchandise" runat="server" />
    <asp:Button ID="btnApplyMerchandise" Text="<%$ Resources:SupplyTrack, ApplyMerchandise %>" runat="server" ValidationGroup="Merchandise" OnClick="btnApplyMerchandise_Click" />
    <asp:Button ID="btnGestionEntrada" Text="<%$ Resources:SupplyTrack, InboundManagement %>" runat="server" OnClick="btnGestionEntrada_Click" />
    <asp:Button ID="btnDocumentaryAudit" Text="<%$ Resources:SupplyTrack, DocumentaryAudit %>" runat="server" OnClientClick="OpenDocumentaryAudit(this); return false;" />
    <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClientClick="dlgEnvioEmail.Open(); return false;" />
    <asp:Label ID="lblErrorUpdate" runat="server" />
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="grdMerchandise" runat="server" AutoGenerateColumns="false" OnRowCommand="grdMerchandise_RowCommand" OnRowDataBound="grdMerchandise_OnRowDataBound">
        <Columns>
            <asp:BoundField DataField="ItemEntrada" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, EntryNumber %>"><ItemTemplate><asp:LinkButton ID="lkbSelectMerch" runat="server" CommandName="Seleccionar" CommandArgument='<%# Eval("IdPortEntryDetail") %>' Text='<%# Eval("NumeroEntrada") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="NumeroEquipo" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:HiddenField ID="lblNFactura" runat="server" Value='<%# Eval("NumeroFactura") %>' /><%# Eval("NumeroFactura") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="TipoEquipo" HeaderText="<%$ Resources:SupplyTrack, EquipmentType %>" />
            <asp:BoundField DataField="TipoBulto" HeaderText="<%$ Resources:SupplyTrack, PackageType %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Marcas %>"><ItemTemplate><asp:LinkButton ID="lkbBrand" runat="server" CommandName="ViewTextBrand" CommandArgument='<%# Eval("IdPortEntryDetail") %>' Text='<%# Eval("Marca") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Hazmat %>"><ItemTemplate><asp:LinkButton ID="lkbHaz" runat="server" CommandName="ViewTextHaz" CommandArgument='<%# Eval("IdPortEntryDetail") %>' Text='<%# Eval("HazMat") is bool ? GetGlobalResourceObject("SupplyTrack", true.Equals(Eval("HazMat")) ? "Yes" : "No") : "" %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DamagedMaterial %>"><ItemTemplate><asp:LinkButton ID="lkbDam" runat="server" CommandName="ViewTextDam" CommandArgument='<%# Eval("IdPortEntryDetail") %>' Text='<%# Eval("DamagedMaterial") is bool ? GetGlobalResourceObject("SupplyTrack", true.Equals(Eval("DamagedMaterial")) ? "Yes" : "No") : "" %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ReceivedBulks %>"><ItemTemplate><asp:Label ID="lblBultos" runat="server" Text='<%# Eval("BultosRecibidos") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, WeightInKg %>"><ItemTemplate><asp:LinkButton ID="lkbImages" runat="server" CommandName="ImagenesDetalle" CommandArgument='<%# Eval("IdPortEntryDetail") %>' Text='<%# Eval("PesoKg") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Split %>"><ItemTemplate><asp:LinkButton ID="lkbDividir" Text="<%$ Resources:SupplyTrack, Split %>" runat="server" CommandName="DividirBultos" CommandArgument='<%# Eval("IdPortEntryDetail") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><asp:Button ID="btnDeleteMerchandise" Text="<%$ Resources:SupplyTrack, DeleteMerchandise %>" runat="server" CommandName="ParaEliminar" CommandArgument='<%# Eval("IdPortEntryDetail") %>' OnClick="btnDeleteMerchandise_Click" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnApplyMerchandise" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnCancelDelMerch" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnContinueDelMerch" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnApplyDividir" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnAlertUpdate" EventName="Click" /></Triggers></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel7" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="grdEntrada" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="ItemEntrada" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundField DataField="NumeroEquipo" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
            <asp:BoundField DataField="TipoEquipo" HeaderText="<%$ Resources:SupplyTrack, EquipmentType %>" />
            <asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="TipoBulto" HeaderText="<%$ Resources:SupplyTrack, PackageType %>" />
            <asp:BoundField DataField="BultosRecibidos" HeaderText="<%$ Resources:SupplyTrack, ReceivedBulks %>" />
            <asp:BoundField DataField="PesoKg" HeaderText="<%$ Resources:SupplyTrack, WeightInKg %>" />
        </Columns>
    </asp:GridView>
</ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnApplyMerchandise" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnCancelDelMerch" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnContinueDelMerch" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnApplyDividir" EventName="Click" /></Triggers></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdConfirmaEliminacion" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <dramwind:Dialog ID="dlgConfirmarEliminarMerchandise" runat="server">
        <asp:Button ID="btnCancelDelMerch" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelDelMerch_Click" />
        <asp:Button ID="btnContinueDelMerch" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinueDelMerch_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgMostrarTexto" runat="server">
        <textarea id="txaTexto" runat="server"></textarea>
    </dramwind:Dialog>
</ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="grdMerchandise" EventName="RowCommand" /></Triggers></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdDividir" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <dramwind:Dialog ID="dlgDividir" runat="server">
        <asp:HiddenField ID="idPortEntryDetailDividir" runat="server" />
        <asp:HiddenField ID="idSTMDividir" runat="server" />
        <asp:Label ID="Label1" runat="server" />
        <asp:Label ID="lblCantidadActual" runat="server" />
        <asp:Label ID="Label2" runat="server" />
        <asp:TextBox ID="txtNuevaCantidad" runat="server" />
        <asp:Label ID="lblErrorDividir" runat="server" />
        <asp:RegularExpressionValidator ID="RegCantidad" runat="server" ValidationGroup="Dividir" ControlToValidate="txtNuevaCantidad" ValidationExpression="^\d+$" Text="*" />
        <asp:RequiredFieldValidator ID="rfvRegCantidad" runat="server" ValidationGroup="Dividir" ControlToValidate="txtNuevaCantidad" Text="*" />
        <asp:Label ID="lblErrorDividirMerch" runat="server" />
        <asp:Panel ID="panelDivisionMercancia" runat="server" />
        <asp:Repeater ID="rptDivisionMercancia" runat="server">
            <ItemTemplate>
                <asp:CheckBox ID="chkItemFacturaDM" runat="server" Checked="true" /><asp:HiddenField ID="hdnIdDetalleFacturaDM" runat="server" Value='<%# Eval("IdInvoiceDetail") %>' />
                <%# Eval("Item") %>
                <asp:TextBox ID="txtCantidadItemDM" runat="server" Text='<%# Eval("CantidadActual") %>' /><asp:HiddenField ID="hdnCantidadDisponibleDM" runat="server" Value='<%# Eval("Cantidad") %>' /><br />
            </ItemTemplate>
        </asp:Repeater>
        <asp:Button ID="btnCancelDividir" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelDividir_Click" />
        <asp:Button ID="btnApplyDividir" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="Dividir" OnClick="btnApplyDividir_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgEnvioEmail" runat="server">
        <asp:HiddenField ID="hdnNumFilesAttachment" runat="server" />
        <asp:HiddenField ID="hdnNumFilesRequired" runat="server" />
        <asp:Label ID="lblTipoXML" runat="server" />
        <asp:LinkButton ID="lblSelectAll" Text="<%$ Resources:SupplyTrack, SelectAll %>" runat="server" />
        <asp:CheckBoxList ID="chkAdjuntos" runat="server" />
        <asp:Label ID="lblAssunto" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Subject %>" /> <asp:TextBox ID="txtAsunto" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Recipients %>" /> <uc:Autocomplete_Recipients ID="Recipients" runat="server" />
        <asp:Label ID="lblEnvioCorreoMsj" runat="server" />
        <asp:Button ID="btnContinuarEnvioEmailXMLITN" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClientClick="document.getElementById('hdnSendNotificacion').value = 'Y';" OnClick="btnContinuarEnvioEmail_OnClick" />
        <asp:Button ID="btnClosedlgEnvioEmail" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="dlgEnvioEmail.Close(); return false;" />
    </dramwind:Dialog>
</ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="grdMerchandise" EventName="RowCommand" /></Triggers></asp:UpdatePanel>
<asp:UpdatePanel ID="updConfirmacionEmail" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:HiddenField ID="hdnEnvioXMLCorreo" runat="server" />
    <dramwind:Dialog ID="dlgConfirmaNotificacion" runat="server">
        <asp:Label ID="lblArchivosFaltantes" runat="server" />
        <asp:Label ID="lblQuestion" runat="server" />
    </dramwind:Dialog>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updConfirmacionNot" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Button ID="btnAceptarEnvioEmail" Text="<%$ Resources:SupplyTrack, AcceptSendEmail %>" runat="server" OnClick="btnAceptarEnvioEmail_OnClick" />
    <asp:HiddenField ID="HiddenField1" runat="server" />
    <asp:Button ID="btnCancelarEnvioEmail" Text="<%$ Resources:SupplyTrack, CancelSendEmail %>" runat="server" />
    <dramwind:Dialog ID="dlgAlert" runat="server">
        <asp:Label ID="Label3" runat="server" />
        <asp:Button ID="btnAlertUpdate" Text="<%$ Resources:SupplyTrack, UpdateAlert %>" runat="server" OnClick="ActualizaInfo_OnClick" />
        <asp:Button ID="bntAlertContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" />
        <dramflyo:Flyout ID="flyOrderNumberM" runat="server" />
    </dramwind:Dialog>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="UDPConsulta" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="grdTick" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="ItemEntrada" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundField DataField="NumeroEntrada" HeaderText="<%$ Resources:SupplyTrack, EntryNumber %>" />
            <asp:BoundField DataField="NumeroEquipo" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
            <asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="TipoEquipo" HeaderText="<%$ Resources:SupplyTrack, EquipmentType %>" />
            <asp:BoundField DataField="TipoBulto" HeaderText="<%$ Resources:SupplyTrack, PackageType %>" />
            <asp:BoundField DataField="Marca" HeaderText="<%$ Resources:SupplyTrack, Marcas %>" />
            <asp:BoundField DataField="HazMat" HeaderText="<%$ Resources:SupplyTrack, Hazmat %>" />
            <asp:BoundField DataField="DamagedMaterial" HeaderText="<%$ Resources:SupplyTrack, DamagedMaterial %>" />
            <asp:BoundField DataField="BultosRecibidos" HeaderText="<%$ Resources:SupplyTrack, ReceivedBulks %>" />
            <asp:BoundField DataField="PesoKg" HeaderText="<%$ Resources:SupplyTrack, WeightInKg %>" />
        </Columns>
    </asp:GridView>
    <dramwind:Dialog ID="dlgCompartir" runat="server">
        <asp:Label ID="lblComentarioModal" runat="server" />
        <asp:TextBox ID="txtComentarioModal" runat="server" />
        <asp:Button ID="btnCompartirModal" Text="<%$ Resources:SupplyTrack, Share %>" runat="server" />
    </dramwind:Dialog>
</ContentTemplate></asp:UpdatePanel>
<script type="text/javascript">
function GestionarEntrada(url) { stOpenWindow(url, 860, 600); }
function UpdateInfo() { if (window.opener && !window.opener.closed) window.opener.__doPostBack('', ''); }
function postbackPOPMerch() { UpdateInfo(); }
function attachFlyoutOrderNumberM(button, orders) { button.title = orders; }
// the documentary audit of the shipment (TRA) on the shipment's page, else of its port entry (POE)
function OpenDocumentaryAudit(button) {
    var field = function (id) { return document.getElementById(button.id.replace(/btnDocumentaryAudit$/, id)); };
    var shipment = field('hdnVentana').value == 'Shipment';
    stOpenWindow(stSiteRoot + 'WEB/Forms/Pop_DocumentaryAudit.aspx?DocumentType=' + (shipment ? 'TRA' : 'POE') + '&IdDocumentReference=' + (shipment ? field('hdnIdST') : field('hdnIdDocumentReference')).value, 900, 600);
}
</script>
