<%-- The shipment's leg from clearance to the final destination (SupplyTrack.WEB.Controls.ShipmentTraficoPDADF) on Pag_Shipment: pedimentos, cargo orders and receipts (grdPDADF) --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ShipmentTraficoPDADF" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:UpdatePanel ID="updPDADF" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:HiddenField ID="hdnIdShipmentTraficoT" runat="server" />
    <asp:HiddenField ID="hdnOperationTypeT" runat="server" />
    <asp:Button ID="btnAddCargoOrder" Text="<%$ Resources:SupplyTrack, AddCargoOrder %>" runat="server" />
    <asp:Label ID="lblAddCargoOrder" runat="server" />
    <asp:DataGrid ID="grdPDADFPreAduanas" runat="server" AutoGenerateColumns="false" OnItemDataBound="grdPDADFPreAduanas_ItemDataBound" OnItemCommand="grdPDADFPreAduanas_Command">
        <Columns>
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdShipmentTraficoPDADF" />
            <asp:BoundColumn Visible="false" DataField="IdPortEntryDetail" />
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdCargoOrder" />
            <asp:BoundColumn DataField="Bulks" HeaderText="<%$ Resources:SupplyTrack, Bulks %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, PortEntry %>"><ItemTemplate><asp:LinkButton ID="lkbEntryItem" runat="server" Text='<%# Eval("PortEntry") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Invoice %>"><ItemTemplate><asp:LinkButton ID="lkbInvoice" Text="<%$ Resources:SupplyTrack, Invoice %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Pediment %>"><ItemTemplate><asp:LinkButton ID="lkbPedimento" Text="<%$ Resources:SupplyTrack, Pediment %>" runat="server" /><asp:Button ID="btnPedimentos" Text="<%$ Resources:SupplyTrack, Pedimentos %>" runat="server" CommandName="PedimentosPre" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, PedimentoPaymentDate %>"><ItemTemplate><asp:Label ID="lblPedimentoPaymentDate" runat="server" /><asp:Button ID="btnPedimentosPayment" Text="<%$ Resources:SupplyTrack, PedimentosPayment %>" runat="server" CommandName="PedimentosPre" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, CargoOrder %>"><ItemTemplate><asp:LinkButton ID="lkbCargoOrder" runat="server" Text='<%# Eval("CargoOrder") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
            <asp:BoundColumn DataField="SpecialInstructions" HeaderText="<%$ Resources:SupplyTrack, SpecialInstructions %>" />
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblNoDataPreAduanas" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:DataGrid ID="grdPDADFDes" runat="server" AutoGenerateColumns="false" OnItemDataBound="grdPDADFDes_ItemDataBound" OnItemCommand="grdPDADFDes_Command">
        <Columns>
            <asp:TemplateColumn Visible="false"><ItemTemplate><asp:HiddenField ID="IdShipmentTraficoPDADFHidden" runat="server" Value='<%# Eval("IdShipmentTraficoPDADF") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdShipmentTraficoPDADF" />
            <asp:BoundColumn Visible="false" DataField="IdPortEntryDetail" />
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, PortEntry %>"><ItemTemplate><asp:LinkButton ID="lkbEntryItem" runat="server" Text='<%# Eval("PortEntry") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Bulks" HeaderText="<%$ Resources:SupplyTrack, Bulks %>" />
            <asp:BoundColumn DataField="CargoOrder" HeaderText="<%$ Resources:SupplyTrack, CargoOrder %>" />
            <asp:BoundColumn DataField="QuantityBundlesScanned" HeaderText="<%$ Resources:SupplyTrack, ScannedBundles %>" />
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, CustomsClearanceDate %>"><ItemTemplate><asp:Label ID="lblDesaduanamiento" runat="server" /><asp:Button ID="btnPedimentos" Text="<%$ Resources:SupplyTrack, Pedimentos %>" runat="server" CommandName="PedimentosDes" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn Visible="false"></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, ReceiptDate %>"><ItemTemplate><asp:Image ID="imgStatus" runat="server" /><asp:Label ID="lblReceiptDate" runat="server" Text='<%# Eval("ReceiptDate") %>' /><asp:HiddenField ID="hdnModulated" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="ReceivedBy" HeaderText="<%$ Resources:SupplyTrack, ReceivedBy %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, EIRNumber %>"><ItemTemplate><asp:LinkButton ID="lkbEIR" runat="server" Text='<%# Eval("EIRNumber") %>' /><asp:HiddenField ID="hdnEIRNumber" runat="server" Value='<%# Eval("EIRNumber") %>' /><asp:HiddenField ID="hdnEIRDate" runat="server" Value='<%# Eval("EIRDate") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Select %>"><ItemTemplate><asp:CheckBox ID="chkSeleccion" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, SpecialInstructions %>"><ItemTemplate><asp:Button ID="btnEIA" Text="EIA" runat="server" CausesValidation="false" /><asp:HiddenField ID="hdnEIA" runat="server" Value='<%# Eval("SpecialInstructions") %>' /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblNoDataDes" runat="server" />
    <asp:Button ID="btnCustomsClearance" Text="<%$ Resources:SupplyTrack, CustomsClearance %>" runat="server" />
    <asp:Button ID="btnRecepit" Text="<%$ Resources:SupplyTrack, Reception %>" runat="server" OnClick="btnRecepit_OnClick" />
    <asp:Button ID="btnChangeReceipt" Text="<%$ Resources:SupplyTrack, ChangeReceipt %>" runat="server" OnClick="btnChangeReceipt_OnClick" />
    <asp:Button ID="btnEIR" Text="EIR" runat="server" OnClick="btnEIR_OnClick" />
    <dramwind:Dialog ID="dlgIE" runat="server">
        <asp:Label ID="lblEntryItem_dlg" runat="server" />
        IE <asp:TextBox ID="txtIE" runat="server" />
        <asp:HiddenField ID="hdnIdShipmentTraficoPDADF" runat="server" />
        <asp:Button ID="btnAplyIE" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" CausesValidation="false" OnClick="btnAplyIE_Click" />
        <input type="button" id="btnCancelIE" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" onclick="dlgIE.Close();" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgEIR" runat="server">
        <asp:Label ID="lbldlgEIRNumber" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EIRNumber %>" /> <asp:TextBox ID="txtdlgEIRNumber" runat="server" />
        <asp:Label ID="lbldlgEIRDate" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EIRDate %>" /> <asp:TextBox ID="txtdlgEIRDate" runat="server" />
        <dramcale:Calendar ID="caldlgEIRDate" runat="server" DatePickerMode="true" TextBoxId="txtdlgEIRDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
        <ajax:MaskedEditExtender ID="meedlgEIRDate" runat="server" TargetControlID="txtdlgEIRDate" Mask="99/99/9999" MaskType="Date" />
        <ajax:MaskedEditValidator ID="mevdlgEIRDate" runat="server" ValidationGroup="EIR" ControlExtender="meedlgEIRDate" ControlToValidate="txtdlgEIRDate" Text="*" />
        <asp:HiddenField ID="hdnIdShipmentTraficoPDADFdlgEIR" runat="server" />
        <asp:Label ID="lblDocAdjuntos" runat="server" />
        <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
        <asp:Label ID="lblAllEIRDisplayed" runat="server" />
        <asp:Button ID="btnAplyEIR" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="EIR" OnClick="btnAplyEIR_Click" />
        <input type="button" id="btnCancelEIR" value="<%$ Resources:SupplyTrack, CancelEIR %>" runat="server" onclick="dlgEIR.Close();" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgPedimentos" runat="server">
        <asp:GridView ID="grdPedimento" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPedimento_RowDataBound">
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:Label ID="grdlblIdPrepedimento" runat="server" Text='<%# Eval("IdPrepedimento") %>' style="display:none" /><asp:Label ID="grdlblTipoOperacion" runat="server" Text='<%# Eval("TipoOperacion") %>' style="display:none" /><asp:LinkButton ID="grdlkbPedimento" runat="server" Text='<%# Eval("Pedimento") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="Factura" HeaderText="<%$ Resources:SupplyTrack, Bill %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, FechaPago %>"><ItemTemplate><asp:Label ID="grdlblFechaPago" runat="server" Text='<%# Eval("FechaPago") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="Remesa" HeaderText="<%$ Resources:SupplyTrack, NumRemesa %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CustomsClearanceDate %>"><ItemTemplate><asp:Label ID="grdlblDesaduanamiento" runat="server" Text='<%# Eval("FechaDesaduanamiento") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblErrorPDADF" runat="server" />
    </dramwind:Dialog>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updCargoOrderDates" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <table id="tblgrdCargoOrderDates" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdCargoOrderDates" runat="server" AutoGenerateColumns="false" OnItemDataBound="grdCargoOrderDates_ItemDataBound" OnUpdateCommand="grdCargoOrderDates_UpdateCommand" OnCancelCommand="grdCargoOrderDates_CancelCommand" OnEditCommand="grdCargoOrderDates_EditCommand">
        <Columns>
            <asp:BoundColumn Visible="false" DataField="IdCargoOrder" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, CargoOrderNumber %>"><ItemTemplate><asp:LinkButton ID="lkbNumeroOrden" runat="server" Text='<%# Eval("CargoOrderNumber") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, ReceiptDate %>"><ItemTemplate><asp:TextBox ID="txtFechaRecibo" runat="server" Text='<%# Eval("ReceiptDate") %>' /><dramcale:Calendar ID="calFechaRecibo" runat="server" DatePickerMode="true" TextBoxId="txtFechaRecibo" Visible="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, CarrierOutDate %>"><ItemTemplate><asp:TextBox ID="txtFechaFechaSalidaTransportista" runat="server" Text='<%# Eval("CarrierOutDate") %>' /><dramcale:Calendar ID="calFechaSalidaTransportista" runat="server" DatePickerMode="true" TextBoxId="txtFechaFechaSalidaTransportista" Visible="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Edit %>"><ItemTemplate><asp:ImageButton ID="imgbtnEditarGrid" runat="server" CommandName="Edit" Visible="false" CausesValidation="false" /><asp:ImageButton ID="imgbtnUpdateGrid" runat="server" CommandName="Update" Visible="false" /><asp:ImageButton ID="imgbtnCancelGrid" runat="server" CommandName="Cancel" Visible="false" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="OperationType" HeaderText="<%$ Resources:SupplyTrack, OperationType %>" />
            <asp:BoundColumn Visible="false" DataField="Editable" HeaderText="<%$ Resources:SupplyTrack, Editable %>" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblBultosTotales" runat="server" />
    <asp:Label ID="lblBultosTotalesR" runat="server" />
    <asp:Label ID="lblBultosPendientes" runat="server" />
    <asp:Label ID="lblBultosPendientesR" runat="server" />
    <asp:Label ID="lblBulksShippedtoFD" runat="server" />
    <asp:Label ID="lblBulksShippedtoFDR" runat="server" />
    <asp:Label ID="lblBultosDF" runat="server" />
    <asp:Label ID="lblBultosDFR" runat="server" />
    <dramwind:Dialog ID="dlgReceipt" runat="server">
        <asp:Label ID="lbldlgReceiptDate" runat="server" />
        <asp:TextBox ID="txtdlgReceiptDate" runat="server" />
        <dramcale:Calendar ID="caldlgReceiptDate" runat="server" DatePickerMode="true" TextBoxId="txtdlgReceiptDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
        <ajax:MaskedEditExtender ID="meedlgReceiptDate" runat="server" TargetControlID="txtdlgReceiptDate" Mask="99/99/9999" MaskType="Date" />
        <ajax:MaskedEditValidator ID="mevdlgReceiptDate" runat="server" ValidationGroup="Receipt" ControlExtender="meedlgReceiptDate" ControlToValidate="txtdlgReceiptDate" Text="*" />
        <asp:Label ID="lbldlgNameWhoReceived" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReceivedBy %>" /> <asp:TextBox ID="txtdlgNameWhoReceived" runat="server" />
        <asp:Label ID="lblAttachedReception" runat="server" />
        <input type="button" id="btnImagenReception" value="<%$ Resources:SupplyTrack, ReceptionImage %>" runat="server" />
        <asp:Label ID="lblAllReceptionDisplayed" runat="server" />
        <asp:HiddenField ID="hdnIdShipmentTraficoPDADFdlgReceipt" runat="server" />
        <asp:Button ID="btnAplyReceipt" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="Receipt" OnClick="btnAplyReceipt_Click" />
        <input type="button" id="CancelAplyReceipt" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" onclick="dlgReceipt.Close();" />
    </dramwind:Dialog>
</ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnAplyIE" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnAplyEIR" EventName="Click" /></Triggers></asp:UpdatePanel>
<script type="text/javascript">
function OpenDialogIE(idShipmentTraficoPDADF, invoice, specialInstructions) {
    document.getElementById('<%= hdnIdShipmentTraficoPDADF.ClientID %>').value = idShipmentTraficoPDADF;
    document.getElementById('<%= lblEntryItem_dlg.ClientID %>').innerHTML = invoice;
    document.getElementById('<%= txtIE.ClientID %>').value = specialInstructions.replace(/<br>/g, '\n');
    dlgIE.Open();
}
function OpenDialogEIR(idShipmentTraficoPDADF, invoice, eirNumber, eirDate) {
    document.getElementById('<%= hdnIdShipmentTraficoPDADFdlgEIR.ClientID %>').value = idShipmentTraficoPDADF;
    document.getElementById('<%= txtdlgEIRNumber.ClientID %>').value = eirNumber;
    document.getElementById('<%= txtdlgEIRDate.ClientID %>').value = eirDate;
    dlgEIR.Open();
}
</script>
