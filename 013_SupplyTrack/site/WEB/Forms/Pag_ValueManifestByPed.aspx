<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ValueManifestByPed" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnIdNManifestacionValor" runat="server" />
    <asp:HiddenField ID="hdnIdMVInformacionCove" runat="server" />
    <asp:Button ID="btnOpenCompensoPago" Text="<%$ Resources:SupplyTrack, Open %>" runat="server" CausesValidation="false" style="display:none" OnClick="btnOpenCompensoPago_Click" />
    <asp:Button ID="btnOpenPrecioPagado" Text="<%$ Resources:SupplyTrack, Open %>" runat="server" CausesValidation="false" style="display:none" OnClick="btnOpenPrecioPagado_Click" />
    <asp:Button ID="btnOpenPrecioPorPagar" Text="<%$ Resources:SupplyTrack, Open %>" runat="server" CausesValidation="false" style="display:none" OnClick="btnOpenPrecioPorPagar_Click" />
    <asp:Button ID="btnOpenIncrementables" Text="<%$ Resources:SupplyTrack, Open %>" runat="server" CausesValidation="false" style="display:none" OnClick="btnOpenIncrementables_Click" />
    <asp:Button ID="btnOpenDecrementables" Text="<%$ Resources:SupplyTrack, Open %>" runat="server" CausesValidation="false" style="display:none" OnClick="btnOpenDecrementables_Click" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_OnClick" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_OnClick" CausesValidation="false" />
    <asp:Button ID="btnPrint" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" OnClick="btnPrint_OnClick" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" />
    <asp:UpdatePanel ID="updHeader" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblRFCFirmar" runat="server" Text="<%$ Resources:SupplyTrack, RFCToSign %>" />
    <asp:DropDownList ID="ddlRFCFirmar" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredRFCFirmar" runat="server" ControlToValidate="ddlRFCFirmar" Text="*" />
    <asp:Label ID="lblOperationNumber" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblVOperationNumber" runat="server" />
    <asp:Label ID="lblPedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <asp:TextBox ID="txtPedimento" runat="server" />
    <input type="hidden" id="hdnIdPedimento" runat="server" />
    <script type="text/javascript">
    $('#<%= txtPedimento.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSGetListPedimentoByOperationType %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term, idCompania: '<%= IdCompania %>', type: '1' }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
            });
        },
        select: function (event, ui) { $('#<%= hdnIdPedimento.ClientID %>').val(ui.item.id); }
    });
    </script>
    <asp:RequiredFieldValidator ID="rfvPedimento" runat="server" ControlToValidate="txtPedimento" Text="*" />
    <asp:Label ID="lbleDocument" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblVeDocument" runat="server" />
    <asp:Label ID="lblTCP" runat="server" />
    <asp:TextBox ID="txtTCP" runat="server" />
    <asp:RegularExpressionValidator ID="revCurrencyChange" runat="server" ControlToValidate="txtIncrementablesTotal" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="rfvTCP" runat="server" ControlToValidate="txtTCP" Text="*" />
    <asp:Image ID="imgWarningCurrency" runat="server" />
    <asp:Label ID="lblSATStatus" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel3" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblVSATStatus" runat="server" />
    <asp:Label ID="lblFPP" runat="server" Text="<%$ Resources:SupplyTrack, PedimentoPaymentDate %>" />
    <asp:TextBox ID="txtFPP" runat="server" />
    <dramcale:Calendar ID="calFPP" runat="server" DatePickerMode="true" TextBoxId="txtFPP" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInvoiceDate" runat="server" TargetControlID="txtFPP" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="rfvtxtFFP" runat="server" ControlToValidate="txtTCP" Text="*" />
    <asp:Label ID="lblAttachedDocuments" runat="server" />
    <input type="button" id="btnAttachedDocs" value="<%$ Resources:SupplyTrack, AttachedDocs %>" runat="server" />
    <asp:Label ID="lblConfirmationUser" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel4" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblConfirmationUserV" runat="server" />
    <asp:UpdatePanel ID="upConfirmationHistory" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:LinkButton ID="lkbConfirmationHistory" Text="<%$ Resources:SupplyTrack, ConfirmationHistory %>" runat="server" CausesValidation="false" OnClientClick="dlgConfirmationHistory.Open();" OnClick="bindDataConfirmationHistory" />
    </ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnViewAttachedDocs" value="<%$ Resources:SupplyTrack, ViewAttachedDocs %>" runat="server" />
    <asp:Label ID="lblConfirmationDate" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel5" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblConfirmationDateV" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel6" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:LinkButton ID="lkbErrorLogs" Text="<%$ Resources:SupplyTrack, ErrorLogs %>" runat="server" OnClick="lkbErrorLogs_OnClick" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <dramwind:Dialog ID="dlgPrecioPagado" runat="server">
        <asp:UpdatePanel ID="UpdatePanelPrecioPagado" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:GridView ID="grddlgPrecioPagado" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdMVPrecioPagado" OnPageIndexChanging="grddlgPrecioPagado_OnPageIndexChanging" OnRowCommand="grddlgPrecioPagado_RowCommand" OnRowDeleting="grddlgPrecioPagado_OnRowDeleting">
          <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, FechaPago %>"><ItemTemplate><%# Eval("FechaPago") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="txtdlgPrecioPagadoFechaPago" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Total %>"><ItemTemplate><%# Eval("Total") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Total %>" /> <asp:TextBox ID="txtdlgPrecioPagadoTotal" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PaymentType %>"><ItemTemplate><%# Eval("TipoPago") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentType %>" /> <asp:DropDownList ID="ddldlgPrecioPagadoTipoPago" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Specify %>"><ItemTemplate><%# Eval("Especifique") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Specify %>" /> <asp:TextBox ID="txtdlgPrecioPagadoEspecifique" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CurrencyType %>"><ItemTemplate><%# Eval("TipoMoneda") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyType %>" /> <asp:DropDownList ID="ddldlgPrecioPagadoTipoMoneda" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ExchangeRate %>"><ItemTemplate><%# Eval("TipoCambio") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeType %>" /> <asp:TextBox ID="txtdlgPrecioPagadoTipoCambio" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lkbDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate><FooterTemplate><asp:Button ID="btnAddPrecioPagado" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="AddPrecioPagado" CausesValidation="false" /></FooterTemplate></asp:TemplateField>
          </Columns>
        </asp:GridView>
        </ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnOpenPrecioPagado" /></Triggers></asp:UpdatePanel>
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgPrecioPorPagar" runat="server">
        <asp:UpdatePanel ID="UpdatePanelPrecioPorPagar" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:GridView ID="grddlgPrecioPorPagar" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdMVPrecioPorPagar" OnPageIndexChanging="grddlgPrecioPorPagar_OnPageIndexChanging" OnRowCommand="grddlgPrecioPorPagar_RowCommand" OnRowDeleting="grddlgPrecioPorPagar_OnRowDeleting">
          <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, FechaPago %>"><ItemTemplate><%# Eval("FechaPago") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="txtdlgPrecioPorPagarFechaPago" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Total %>"><ItemTemplate><%# Eval("Total") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Total %>" /> <asp:TextBox ID="txtdlgPrecioPorPagarTotal" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PaymentType %>"><ItemTemplate><%# Eval("TipoPago") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentType %>" /> <asp:DropDownList ID="ddldlgPrecioPorPagarTipoPago" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, NoPaymentDateSituation %>"><ItemTemplate><%# Eval("SituacionNoFechaPago") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NoPaymentDateSituation %>" /> <asp:TextBox ID="txtdlgPrecioPorPagarSituacion" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Specify %>"><ItemTemplate><%# Eval("Especifique") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Specify %>" /> <asp:TextBox ID="txtdlgPrecioPorPagarEspecifique" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CurrencyType %>"><ItemTemplate><%# Eval("TipoMoneda") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyType %>" /> <asp:DropDownList ID="ddldlgPrecioPorPagarTipoMoneda" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ExchangeRate %>"><ItemTemplate><%# Eval("TipoCambio") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeType %>" /> <asp:TextBox ID="txtdlgPrecioPorPagarTipoCambio" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lkbDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate><FooterTemplate><asp:Button ID="btnAddPrecioPorPagar" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="AddPrecioPorPagar" CausesValidation="false" /></FooterTemplate></asp:TemplateField>
          </Columns>
        </asp:GridView>
        </ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnOpenPrecioPorPagar" /></Triggers></asp:UpdatePanel>
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgCompensoPago" runat="server">
        <asp:UpdatePanel ID="UpdatePanelCompensoPago" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:GridView ID="grddlgCompensoPago" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdMVCompensoPago" OnPageIndexChanging="grddlgCompensoPago_OnPageIndexChanging" OnRowCommand="grddlgCompensoPago_RowCommand" OnRowDeleting="grddlgCompensoPago_OnRowDeleting">
          <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Date %>"><ItemTemplate><%# Eval("Fecha") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="txtdlgCompensoPagoFechaPago" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Reason %>"><ItemTemplate><%# Eval("Motivo") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reason %>" /> <asp:TextBox ID="txtdlgCompensoPagoMotivo" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, GoodsProvision %>"><ItemTemplate><%# Eval("PrestacionMercancia") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GoodsProvision %>" /> <asp:TextBox ID="txtdlgCompensoPagoPrestacionMercancia" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PaymentType %>"><ItemTemplate><%# Eval("TipoPago") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentType %>" /> <asp:DropDownList ID="ddldlgCompensoPagoTipoPago" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Specify %>"><ItemTemplate><%# Eval("Especifique") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Specify %>" /> <asp:TextBox ID="txtdlgCompensoPagoEspecifique" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lkbDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate><FooterTemplate><asp:Button ID="btnAddCompensoPago" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="AddCompensoPago" CausesValidation="false" /></FooterTemplate></asp:TemplateField>
          </Columns>
        </asp:GridView>
        </ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnOpenCompensoPago" /></Triggers></asp:UpdatePanel>
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgIncrementables" runat="server">
        <asp:UpdatePanel ID="UpdatePanelIncrementables" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:GridView ID="grddlgIncrementables" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdMVIncrementables" OnPageIndexChanging="grddlgIncrementables_OnPageIndexChanging" OnRowCommand="grddlgIncrementables_RowCommand" OnRowDeleting="grddlgIncrementables_OnRowDeleting">
          <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Incrementable %>"><ItemTemplate><%# Eval("TipoIncrementable") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Incrementable %>" /> <asp:DropDownList ID="ddldlgIncrementablesTipoInc" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PaymentDate %>"><ItemTemplate><%# Eval("FechaErogacion") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="txtdlgIncrementablesFechaPago" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate><%# Eval("Importe") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Amount %>" /> <asp:TextBox ID="txtdlgIncrementablesTotal" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CurrencyType %>"><ItemTemplate><%# Eval("TipoMoneda") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyType %>" /> <asp:DropDownList ID="ddldlgIncrementablesTipoMoneda" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ExchangeRate %>"><ItemTemplate><%# Eval("TipoCambio") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeType %>" /> <asp:TextBox ID="txtdlgIncrementablesTipoCambio" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ChargedToImporter %>"><ItemTemplate><%# GetGlobalResourceObject("SupplyTrack", true.Equals(Eval("aCargoImportador")) ? "Yes" : "No") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ChargedToImporter %>" /> <asp:DropDownList ID="ddldlgIncrementablesaCargoImp" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lkbDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate><FooterTemplate><asp:Button ID="btnAddIncrementables" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="AddIncrementables" CausesValidation="false" /></FooterTemplate></asp:TemplateField>
          </Columns>
        </asp:GridView>
        </ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnOpenIncrementables" /></Triggers></asp:UpdatePanel>
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgDecrementables" runat="server">
        <asp:UpdatePanel ID="UpdatePanelDecrementables" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:GridView ID="grddlgDecrementables" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdMVDecrementables" OnPageIndexChanging="grddlgDecrementables_OnPageIndexChanging" OnRowCommand="grddlgDecrementables_RowCommand" OnRowDeleting="grddlgDecrementables_OnRowDeleting">
          <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Decrementable %>"><ItemTemplate><%# Eval("TipoDecrementable") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Decrementable %>" /> <asp:DropDownList ID="ddldlgDecrementablesTipoDec" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PaymentDate %>"><ItemTemplate><%# Eval("FechaErogacion") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="txtdlgDecrementablesFechaPago" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate><%# Eval("Importe") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Amount %>" /> <asp:TextBox ID="txtdlgDecrementablesTotal" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CurrencyType %>"><ItemTemplate><%# Eval("TipoMoneda") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyType %>" /> <asp:DropDownList ID="ddldlgDecrementablesTipoMoneda" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ExchangeRate %>"><ItemTemplate><%# Eval("TipoCambio") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeType %>" /> <asp:TextBox ID="txtdlgDecrementablesTipoCambio" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lkbDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate><FooterTemplate><asp:Button ID="btnAddDecrementables" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="AddDecrementables" CausesValidation="false" /></FooterTemplate></asp:TemplateField>
          </Columns>
        </asp:GridView>
        </ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnOpenDecrementables" /></Triggers></asp:UpdatePanel>
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgConfirmationHistory" runat="server">
        <asp:UpdatePanel ID="UpdatePanelConfirmationHistory" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:GridView ID="grddlgConfirmationHistory" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grddlgConfirmationHistory_OnPageIndexChanging"><Columns><asp:BoundField DataField="Name" HeaderText="<%$ Resources:SupplyTrack, User %>" /><asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" /></Columns></asp:GridView>
        </ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="lkbConfirmationHistory" /></Triggers></asp:UpdatePanel>
        <asp:Button ID="btnCanceldlgConfirmationHistory" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CausesValidation="false" OnClientClick="dlgConfirmationHistory.Close(); return false;" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgConfirmationData" runat="server">
        <asp:UpdatePanel ID="UpdatePanel7" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <iframe id="ifReportRemesa" runat="server"></iframe>
        </ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnEnviar" /></Triggers></asp:UpdatePanel>
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SendConfirmation %>" /> <asp:CheckBox ID="chkConfirmationSend" runat="server" />
        <asp:Label ID="lblConfirmation" runat="server" />
        <asp:Button ID="btnSendConfirmation" Text="<%$ Resources:SupplyTrack, SendConfirmation %>" runat="server" CausesValidation="false" OnClientClick="dlgConfirmationData.Close(); dlgWS.Open();" OnClick="btnSendConfirmation_OnClick" />
        <asp:Button ID="btnCancelSend" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CausesValidation="false" OnClientClick="dlgConfirmationData.Close(); return false;" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgReview" runat="server" />
    <asp:Label ID="lbldlgReview" runat="server" />
    <asp:Button ID="dlgRevbtnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelTotals" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblPrecioPagadoTotal" runat="server" />
    <div id="spMoneda" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PricePaidTotal %>" /> <asp:TextBox ID="txtPrecioPagadoTotal" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtPrecioPagadoTotal" runat="server" ControlToValidate="txtPrecioPagadoTotal" Text="*" />
    <asp:Button ID="btnEditTotals" Text="<%$ Resources:SupplyTrack, EditTotals %>" runat="server" OnClick="btnEditTotals_OnClick" />
    <asp:Button ID="btnAcceptTotals" Text="<%$ Resources:SupplyTrack, AcceptTotals %>" runat="server" OnClick="btnAcceptTotals_OnClick" />
    <asp:Button ID="btnCancelTotals" Text="<%$ Resources:SupplyTrack, CancelTotals %>" runat="server" OnClick="btnCancelTotals_OnClick" />
    <asp:Label ID="lblPrecioPorPagarTotal" runat="server" />
    <div id="spMoneda2" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PriceToBePaidTotal %>" /> <asp:TextBox ID="txtPrecioPorPagarTotal" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtPrecioPorPagarTotal" runat="server" ControlToValidate="txtPrecioPorPagarTotal" Text="*" />
    <asp:Label ID="lblIncrementablesTotal" runat="server" />
    <div id="spMoneda3" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IncrementablesTotal %>" /> <asp:TextBox ID="txtIncrementablesTotal" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtIncrementablesTotal" runat="server" ControlToValidate="txtIncrementablesTotal" Text="*" />
    <asp:Label ID="lblDecrementablesTotal" runat="server" />
    <div id="spMoneda4" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DecrementablesTotal %>" /> <asp:TextBox ID="txtDecrementablesTotal" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtDecrementablesTotal" runat="server" ControlToValidate="txtDecrementablesTotal" Text="*" />
    <asp:HiddenField ID="hdnValorAduanaTotalPed" runat="server" />
    <asp:Label ID="lblValorAduanaTotal" runat="server" />
    <div id="spMoneda5" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalCustomsValue %>" /> <asp:TextBox ID="txtValorAduanaTotal" runat="server" />
    <img id="imgValidation" runat="server" alt="" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtPedimento" Text="*" />
    <asp:UpdatePanel ID="UpdatePanelAuditoria" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <div id="lblAuditoria" runat="server"></div>
    <asp:Label ID="lblValorComercialMV" runat="server" />
    <asp:Label ID="lblValorComercialP" runat="server" />
    <asp:Label ID="lblDiferenciaVC" runat="server" />
    <asp:Label ID="lblSegurosMV" runat="server" />
    <asp:Label ID="lblSegurosP" runat="server" />
    <asp:Label ID="lblDifSeguros" runat="server" />
    <asp:Label ID="lblFletesMV" runat="server" />
    <asp:Label ID="lblFletesP" runat="server" />
    <asp:Label ID="lblDifFletes" runat="server" />
    <asp:Label ID="lblEmbalajesMV" runat="server" />
    <asp:Label ID="lblEmbalajesP" runat="server" />
    <asp:Label ID="lblDifEmbalajes" runat="server" />
    <asp:Label ID="lblOtrosMV" runat="server" />
    <asp:Label ID="lblOtrosP" runat="server" />
    <asp:Label ID="lblDifOtros" runat="server" />
    <asp:Label ID="lblTransporteMV" runat="server" />
    <asp:Label ID="lblTransporteP" runat="server" />
    <asp:Label ID="lblDifTransporte" runat="server" />
    <asp:Label ID="lblSegurosDMV" runat="server" />
    <asp:Label ID="lblSegurosDP" runat="server" />
    <asp:Label ID="lblDifSegurosD" runat="server" />
    <asp:Label ID="lblCargaMV" runat="server" />
    <asp:Label ID="lblCargaP" runat="server" />
    <asp:Label ID="lblDifCarga" runat="server" />
    <asp:Label ID="lblDescargaMV" runat="server" />
    <asp:Label ID="lblDescargaP" runat="server" />
    <asp:Label ID="lblDifDescarga" runat="server" />
    <asp:Label ID="lblOtrosDMV" runat="server" />
    <asp:Label ID="lblOtrosDP" runat="server" />
    <asp:Label ID="lblDifOtrosD" runat="server" />
    <asp:Label ID="lblValorAduanaMV" runat="server" />
    <asp:Label ID="lblValorAduanaP" runat="server" />
    <asp:Label ID="lblDifValorAduana" runat="server" />
    <input type="hidden" id="txtDesplegarAuditoria" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelFiles" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnEnviar" Text="<%$ Resources:SupplyTrack, Send %>" runat="server" CausesValidation="false" OnClientClick="dlgConfirmationData.Open();" OnClick="btnEnviar_OnClick" />
    <asp:Button ID="btnUpdateStatus" Text="<%$ Resources:SupplyTrack, UpdateStatus %>" runat="server" OnClick="btnUpdateStatus_OnClick" />
    <asp:Button ID="btnXMLRegistro" Text="<%$ Resources:SupplyTrack, RegistrationXML %>" runat="server" CausesValidation="false" OnClientClick="window.open('Pag_DownloadFile.aspx?Tipo=ValueManifestRequest&amp;Id=' + stControl('hdnIdNManifestacionValor').value); return false;" />
    <asp:Button ID="btnXMLConsulta" Text="<%$ Resources:SupplyTrack, QueryXML %>" runat="server" CausesValidation="false" OnClientClick="window.open('Pag_DownloadFile.aspx?Tipo=ValueManifestResponse&amp;Id=' + stControl('hdnIdNManifestacionValor').value); return false;" />
    <asp:Button ID="btnXMLAcuse" Text="<%$ Resources:SupplyTrack, AcknowledgmentXML %>" runat="server" CausesValidation="false" OnClientClick="window.open('Pag_DownloadFile.aspx?Tipo=ValueManifestAcuse&amp;Id=' + stControl('hdnIdNManifestacionValor').value); return false;" />
    <dramwind:Dialog ID="dlgWS" runat="server">
        <asp:UpdatePanel ID="UpdatePanel8" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Image ID="imgLoading" runat="server" />
        <asp:Label ID="lblMensajeWS" runat="server" />
        <asp:Button ID="btnAcceptdlg" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" CausesValidation="false" OnClientClick="dlgWS.Close();" />
        </ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnSendConfirmation" /><asp:PostBackTrigger ControlID="btnAcceptdlg" /></Triggers></asp:UpdatePanel>
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgErrors" runat="server" />
    <asp:UpdatePanel ID="udpErrors" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdErrors" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdErrors_OnPageIndexChanging"><Columns><asp:BoundField DataField="CreatedDateML" HeaderText="<%$ Resources:SupplyTrack, Date %>" /><asp:BoundField DataField="CodigoError" HeaderText="<%$ Resources:SupplyTrack, ErrorCode %>" /><asp:BoundField DataField="DescripcionError" HeaderText="<%$ Resources:SupplyTrack, ErrorDescription %>" /></Columns></asp:GridView>
<script type="text/javascript">
// The manifest's COVE table (GetCOVEData): each COVE line with its invoices and supplier, its currency, incoterm, valuation
// method and relationship picked from the lists the page gives (stored as picked: ActualizarMoneda, ActualizarIncoterm,
// ActualizarMetodoValoracion, ActualizarVinculacion), its totals, and the buttons that open its prices paid and to pay,
// compensations, increments and decrements (the page's btnOpen* buttons, for the line in hdnIdMVInformacionCove).
var stCoveLists = { IdMoneda: <%= jsonMonedas ?? "[]" %>, IdMVINCOTERM: <%= jsonIncoterms ?? "[]" %>,
    IdMetodoValoracion: <%= jsonMetodosvaloracion ?? "[]" %>, Vinculacion: <%= jsonVinculacion ?? "[]" %> };
var stCoveMethods = { IdMoneda: ['ActualizarMoneda', 'moneda'], IdMVINCOTERM: ['ActualizarIncoterm', 'idincoterm'],
    IdMetodoValoracion: ['ActualizarMetodoValoracion', 'idmetodovaloracion'], Vinculacion: ['ActualizarVinculacion', 'vinculacion'] };
function coveSelect(cove, field) {
    var list = stCoveLists[field], html = '<select onchange="coveUpdate(' + cove.IdMVInformacionCove + ', \'' + field + '\', this.value)"><option value="-1">(---)</option>';
    for (var i = 0; i < list.length; i++)
        html += '<option value="' + list[i].Key + '"' + (String(list[i].Key) == String(cove[field]) ? ' selected' : '') + '>' + list[i].Value + '</option>';
    return html + '</select>';
}
function coveUpdate(id, field, value) {
    var args = { id: id };
    args[stCoveMethods[field][1]] = field == 'Vinculacion' ? value : parseInt(value, 10);
    stPageMethod(stCoveMethods[field][0], args, function () { });
}
function coveDialog(id, button) {
    stControl('hdnIdMVInformacionCove').value = id;
    stControl(button).click();
}
function cargarTablaCOVES() {
    stPageMethod('GetCOVEData', { IdNManifestacionValor: stControl('hdnIdNManifestacionValor').value }, function (coves) {
        var table = document.getElementById('tblCOVES') || document.createElement('table'), html = '';
        var buttons = ['btnOpenPrecioPagado', 'btnOpenPrecioPorPagar', 'btnOpenCompensoPago', 'btnOpenIncrementables', 'btnOpenDecrementables'];
        table.id = 'tblCOVES';
        for (var i = 0; i < coves.length; i++) {
            var c = coves[i];
            html += '<tr><td>' + c.Cove + '</td><td>' + (c.Facturas || '') + '</td><td>' + (c.Proveedor || '') + '</td><td>' + coveSelect(c, 'IdMoneda')
                + '</td><td>' + coveSelect(c, 'IdMVINCOTERM') + '</td><td>' + coveSelect(c, 'IdMetodoValoracion') + '</td><td>' + coveSelect(c, 'Vinculacion')
                + '</td><td>' + c.Total + '</td><td>' + c.TotalDolares + '</td><td>';
            for (var b = 0; b < buttons.length; b++)
                html += '<input type="button" value="' + stControl(buttons[b]).value + '" onclick="coveDialog(' + c.IdMVInformacionCove + ', \'' + buttons[b] + '\')" />';
            html += '</td></tr>';
        }
        table.innerHTML = html;
        stControl('hdnIdMVInformacionCove').parentNode.appendChild(table);
    });
}
if (stControl('hdnIdNManifestacionValor').value) cargarTablaCOVES();
</script>
</asp:Content>
