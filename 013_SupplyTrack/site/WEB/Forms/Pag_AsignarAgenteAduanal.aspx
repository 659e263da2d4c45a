<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AsignarAgenteAduanal" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_AsignarAgenteAduanal (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:Button ID="btnCloseWindow" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" Visible="false" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblAgenteAduanal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" /> <asp:DropDownList ID="ddlAgenteAduanal" runat="server" />
    <asp:RequiredFieldValidator ID="CompareValidatorCB" runat="server" ControlToValidate="ddlAgenteAduanal" InitialValue="-1" Text="*" />
    <asp:Label ID="lblRFCFIEL" runat="server" Text="<%$ Resources:SupplyTrack, RFCFIEL %>" />
    <asp:DropDownList ID="ddlFiel" runat="server" />
    <asp:RequiredFieldValidator ID="CompareValidatorRFCFiel" runat="server" ControlToValidate="ddlFiel" InitialValue="-1" Text="*" />
    <asp:Label ID="lblRFCConsulta" runat="server" />
    <asp:Button ID="btnRFCs" Text="<%$ Resources:SupplyTrack, RFCsConsulta %>" runat="server" OnClientClick="dlgRFcsConsulta.Open(); return false;" />
    <asp:Label ID="idlabel" runat="server" Visible="false" />
    <asp:Label ID="Label14" runat="server" />
    <asp:PlaceHolder ID="phOptionsFilters" runat="server" />
    <asp:RadioButtonList ID="radioImpExp" runat="server"><asp:ListItem Value="5" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="4" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <table><tr><td id="tdByInvoiceDetail" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ByInvoiceDetail %>" /> <asp:CheckBox ID="chkByInvoiceDetail" runat="server" />
    <asp:HiddenField ID="hdnExportImport" runat="server" />
    <asp:HiddenField ID="hdnAlwaysRequest" runat="server" />
    <asp:PlaceHolder ID="phSerieFilters" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Series %>" /> <asp:TextBox ID="txtSerie" runat="server" />
    <asp:PlaceHolder ID="phDateFilters" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="calInvoiceDate" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskeInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskvInvoiceDate" runat="server" ControlToValidate="txtInvoiceDate" ControlExtender="mskeInvoiceDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndInvoiceDate %>" /> <asp:TextBox ID="txtEndInvoiceDate" runat="server" />
    <dramcale:Calendar ID="calEndInvoiceDate" runat="server" DatePickerMode="true" TextBoxId="txtEndInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskeEndInvoiceDate" runat="server" TargetControlID="txtEndInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskvEndInvoiceDate" runat="server" ControlToValidate="txtEndInvoiceDate" ControlExtender="mskeEndInvoiceDate" Text="*" />
    <asp:PlaceHolder ID="phOthersFilters" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="TxtInvoiceNumber" runat="server" />
    <input type="checkbox" id="chkNoRequested" runat="server" />
    <input type="checkbox" id="chkRequested" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierNumber %>" /> <asp:TextBox ID="txtSupplierNumber" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:Button ID="btnValidateSupplier" Text="<%$ Resources:SupplyTrack, ValidateSupplier %>" runat="server" OnClick="btnValidateSupplier_Click" CausesValidation="false" />
    <input type="checkbox" id="chkWithEDocument" runat="server" />
    <input type="checkbox" id="chkWithError" runat="server" />
    <asp:Label ID="lblInfoSupplierName" runat="server" />
    <input type="checkbox" id="chkDeleted" runat="server" />
    <input type="checkbox" id="chkAll" runat="server" />
    <asp:TextBox ID="txtNumeroRelacionFacturas" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Subdivided %>" /> <asp:RadioButtonList ID="rblSubdivided" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="true" Text="<%$ Resources:SupplyTrack, Subdivided %>" /><asp:ListItem Value="false" Text="<%$ Resources:SupplyTrack, NotSubdivided %>" /></asp:RadioButtonList>
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:PlaceHolder ID="phRelatedInvoices" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBrokerForRelatedInvoices %>" /> <asp:DropDownList ID="ddlCustomBrokerForRelatedInvoices" runat="server" />
    <asp:RequiredFieldValidator ID="CompareValidatorCBForRelatedInvoices" runat="server" ControlToValidate="ddlCustomBrokerForRelatedInvoices" InitialValue="-1" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FielForRelatedInvoices %>" /> <asp:DropDownList ID="ddlRFCFielForRelatedInvoices" runat="server" />
    <asp:RequiredFieldValidator ID="CompareValidatorRFCFielForRelatedInvoices" runat="server" ControlToValidate="ddlRFCFielForRelatedInvoices" InitialValue="-1" Text="*" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblMsgRequestedCOVE" runat="server" />
    <%-- columns by the indexes the code reads: 1 IdFactura, 5/6 entity, 8 delete, 9 IdDetalleFactura, 10 Item, 11 part, 12 COVE requests, 13/14 broker and RFC --%>
    <asp:GridView ID="grdAsignarAgenteAduanal" runat="server" AutoGenerateColumns="false" DataKeyNames="IdFactura" OnRowDataBound="grdAsignarAgenteAduanal_RowDataBound" OnRowCommand="grdAsignarAgenteAduanal_RowCommand">
      <Columns>
        <asp:TemplateField><HeaderTemplate><asp:CheckBox ID="SelectAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="chkRequestCOVE" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdFactura" runat="server" Text='<%# Eval("IdFactura") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Invoice %>"><ItemTemplate><asp:LinkButton ID="lkbInvoice" runat="server" Text='<%# Eval("NumeroFactura") %>' /><img id="imgWarningInvoice" runat="server" alt="" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, COVE %>"><ItemTemplate><asp:Label ID="lblForShow" runat="server" /><asp:Label ID="lblStatusCOVE" runat="server" Visible="false" Text='<%# Eval("StatusCOVE") %>' /><asp:Label ID="lblRequestCOVE" runat="server" Visible="false" Text='<%# Eval("RequestCOVE") %>' /><asp:Label ID="lbleDocument" runat="server" Visible="false" Text='<%# Eval("eDocument") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SubdividedAddenda %>"><ItemTemplate><asp:CheckBox ID="chkSubdivide" runat="server" Checked='<%# Eval("Subdivided") %>' /><asp:CheckBox ID="chkAdendaCove" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="NumeroEntidad" />
        <asp:BoundField DataField="RazonSocial" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Files %>"><ItemTemplate><asp:LinkButton ID="lnkDownloadRequest" runat="server" CommandName="DownloadRequest" CommandArgument='<%# Eval("IdFactura") %>' Text="XML" /> <asp:LinkButton ID="lnkDownloadResponse" runat="server" CommandName="DownloadResponse" CommandArgument='<%# Eval("IdFactura") %>' Text="XML" /> <asp:LinkButton ID="lkbAcknowledgmentCOVE" runat="server" CommandName="AcknowledgmentCOVE" CommandArgument='<%# Eval("IdFactura") %>' Text="PDF" /> <asp:LinkButton ID="lnkDownloadCOVEInfo" runat="server" CommandName="DownloadCOVEInfo" CommandArgument='<%# Eval("IdFactura") %>' Text="PDF" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DeleteCOVE %>"><ItemTemplate><asp:CheckBox ID="chkDeleteCOVE" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdDetalleFactura" runat="server" Text='<%# Eval("IdDetalleFactura") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:BoundField DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, COVERequests %>"><ItemTemplate><asp:Label ID="lblCoveReqQty" runat="server" Text='<%# Eval("CoveReqQty") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CustomsBroker %>" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UnitOfMeasure %>"><ItemTemplate><asp:Button ID="btnUM" runat="server" Text="UM" OnCommand="btnUM_Click" CommandArgument='<%# Eval("IdFactura") %>' /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnRevalidarCampos" runat="server" />
    <asp:Button ID="btnRelacionFacturas" Text="<%$ Resources:SupplyTrack, InvoiceRelation %>" runat="server" OnClick="btnRelacionFacturas_Click" />
    <asp:Button ID="btnRequestCOVE" Text="<%$ Resources:SupplyTrack, RequestCOVE %>" runat="server" OnClick="btnRequestCOVE_Click" />
    <asp:HiddenField ID="hdnMultipleInvoices" runat="server" />
    <input type="button" id="btnSATSettings" runat="server" />
    <asp:Button ID="btnSATFiel" runat="server" OnClick="btnRedirect" CausesValidation="false" />
    <asp:Button ID="btnDeleteCOVE" Text="<%$ Resources:SupplyTrack, DeleteCOVE %>" runat="server" OnClick="btnDeleteCOVE_Click" />
    <asp:UpdatePanel ID="udpFacturasXRemesa" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgFacturasXRemesa" runat="server">
    <asp:GridView ID="grdFacturasXRemesa" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DeleteCOVE %>"><ItemTemplate><asp:CheckBox ID="grdChkFacturasXRemesa" runat="server" /><asp:Label ID="grdLblIdFactura" runat="server" Visible="false" Text='<%# Eval("IdFactura") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnConfirmDelete" Text="<%$ Resources:SupplyTrack, Confirm %>" runat="server" OnClick="btnConfirmDelete_Click" />
    <asp:Button ID="btnCancelDelete" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelDelete_Click" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="updUMtoCOVE" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgUMtoCOVE" runat="server">
        <asp:HiddenField ID="hdnFacturaActual" runat="server" />
        <asp:Label ID="lblInvoiceNumber" runat="server" />
        <asp:GridView ID="grdUMtoCOVE" runat="server" AutoGenerateColumns="false" DataKeyNames="IdDetalleFactura" AllowPaging="true" OnRowDataBound="grdUMtoCOVE_RowDataBound" OnPageIndexChanging="grdUMtoCOVE_OnPageIndexChanging">
          <Columns>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdDetalleFacturaUMCOVE" runat="server" Text='<%# Eval("IdDetalleFactura") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
            <asp:TemplateField><HeaderTemplate><asp:DropDownList ID="ddlUMCOVE" runat="server" /><asp:Button ID="btnUMCOVECabecera" runat="server" Text="OK" OnClick="btnUMCOVECabecera_Click" /></HeaderTemplate><ItemTemplate><asp:DropDownList ID="ddlUMCOVERegistro" runat="server" /></ItemTemplate></asp:TemplateField>
          </Columns>
        </asp:GridView>
        <asp:Button ID="btnContinuarUMtoCOVE" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinuarUMtoCOVE_OnClick" />
        <asp:Button ID="btnClosedlgUMtoCOVE" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnClosedlgUMtoCOVE_Click" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgRFcsConsulta" runat="server">
    <asp:Label ID="Label1" runat="server" />
    <asp:Panel ID="panelRFCConsulta" runat="server" />
    <asp:Repeater ID="repeaterRFCConsulta" runat="server">
      <ItemTemplate><asp:CheckBox ID="chkRFCConsulta" runat="server" /><asp:Label ID="lblRFCConsulta" runat="server" Text='<%# Eval("RFC") %>' /><br /></ItemTemplate>
    </asp:Repeater>
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgObservaciones" runat="server">
    <asp:UpdatePanel ID="UdpSecciones" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtObservaciones" runat="server" />
    <asp:Button ID="btnObservacionesFromInvoices" Text="<%$ Resources:SupplyTrack, ObservationsFromInvoices %>" runat="server" OnClick="btnObservacionesFromInvoices_Click" />
    <asp:Button ID="btnRatioInvoices" Text="<%$ Resources:SupplyTrack, InvoiceRelation %>" runat="server" OnClick="btnRatioInvoices_Click" />
    </dramwind:Dialog>
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
<script type="text/javascript">
function DisableValidators(selectAllId) {
    var grid = stControl('grdAsignarAgenteAduanal');
    for (var i = 0; i < Page_Validators.length; i++)
        if (grid.contains(Page_Validators[i])) ValidatorEnable(Page_Validators[i], false);
}
function clickBtn() { stControl('btnRevalidarCampos').click(); }
</script>
</asp:Content>
