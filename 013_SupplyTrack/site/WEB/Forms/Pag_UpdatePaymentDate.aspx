<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_UpdatePaymentDate" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pag_UpdatePaymentDate (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnSelectedRows" runat="server" />
    <asp:Button ID="btnRefresh" Text="<%$ Resources:SupplyTrack, Refresh %>" runat="server" />
    <asp:Button ID="btnNewSearch" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNewSearch_Click" />
    <asp:HiddenField ID="hdnIdOrder" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtInvoiceSerie" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="dteInvoiceDate" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ControlExtender="mskInvoiceDate" ControlToValidate="txtInvoiceDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierNumber %>" /> <asp:TextBox ID="txtSupplierNumber" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdSupplierLocation" runat="server" />
    <asp:Button ID="btnValidateSupplier" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateSupplier %>" runat="server" OnClick="btnValidateSupplier_Click" />
    <asp:Button ID="btnSearchSupplier" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClientClick="OpenWindowSearchSupplier(); return false;" />
    <asp:Label ID="lblCustomer" runat="server" />
    <asp:TextBox ID="txtCustomerNumber" runat="server" />
    <asp:HiddenField ID="hdnIdCustomer" runat="server" />
    <asp:HiddenField ID="hdnIdCustomerLocation" runat="server" />
    <asp:Button ID="btnValidateCustomer" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateCustomer %>" runat="server" OnClick="btnValidateCustomer_Click" />
    <asp:Label ID="lblInfoSupplierName" runat="server" />
    <asp:Label ID="lblInfoCustomerName" runat="server" />
    <asp:Label ID="lblInfoSupplierAdress" runat="server" />
    <asp:Label ID="lblInfoCustomerAdress" runat="server" />
    <asp:Label ID="lblInfoSupplierLocation" runat="server" />
    <asp:Label ID="lblInfoCustomerLocation" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompSeller" runat="server" WebServiceType="UsersUserName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ControlNumber %>" /> <asp:TextBox ID="txtCotrolNumber" runat="server" />
    <webc:DropDownListEx ID="cmbCurrency" runat="server" />
    <asp:Label ID="lblIncoterm" runat="server" />
    <webc:DropDownListEx ID="cmbIncoterm" runat="server" />
    <webc:DropDownListEx ID="cmbPaymentTerms" runat="server" />
    <asp:Label ID="lblCreationMode" runat="server" />
    <webc:DropDownListEx ID="cmbCreationMode" runat="server" />
    <asp:TextBox ID="txtOrder" runat="server" />
    <asp:Label ID="lblSerieNumber" runat="server" />
    <asp:TextBox ID="txtSerieNumber" runat="server" />
    <asp:Label ID="lblCompanyPartNumber" runat="server" />
    <asp:TextBox ID="txtCompanyPartNumber" runat="server" />
    <asp:Label ID="lblSupplierPartNumber" runat="server" />
    <asp:TextBox ID="txtSupplierPartNumber" runat="server" />
    <webc:DropDownListEx ID="cmbService" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ServiceNumber %>" /> <asp:TextBox ID="txtServiceNumber" runat="server" />
    <input type="radio" id="RadioInvoiceStateAll" runat="server" name="RadioInvoiceState" checked="true" onclick="stControl('HiddenFieldInvoiceState').value = ''" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, All %>" />
    <input type="radio" id="RadioInvoiceStateActive" runat="server" name="RadioInvoiceState" onclick="stControl('HiddenFieldInvoiceState').value = 'O'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" />
    <input type="radio" id="RadioInvoiceStateClosed" runat="server" name="RadioInvoiceState" onclick="stControl('HiddenFieldInvoiceState').value = 'F'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Closed %>" />
    <input type="radio" id="RadioInvoiceStateCanceled" runat="server" name="RadioInvoiceState" onclick="stControl('HiddenFieldInvoiceState').value = 'C'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Canceled %>" />
    <asp:HiddenField ID="HiddenFieldInvoiceState" runat="server" />
    <asp:Label ID="lblActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:UpdatePanel ID="udpGrdPurchaseInvoice" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <%-- a row ticked is written in hdnSelectedRows as its index and t (ticked) or f, which btnUpdate_Click reads --%>
    <script type="text/javascript">
        function selectPaymentRow(row, box) {
            var field = document.querySelector("[id$='hdnSelectedRows']"), parts = field.value.split('|'), kept = [];
            for (var i = 0; i < parts.length; i++)
                if (parts[i] != '' && parts[i].slice(0, -1) != String(row)) kept.push(parts[i]);
            kept.push(row + (box.checked ? 't' : 'f'));
            field.value = kept.join('|');
        }
    </script>
    <obougrid:Grid ID="grdPurchaseInvoice" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdPurchaseInvoice_Select">
      <Columns>
        <obougrid:Column DataField="IdFactura" Visible="false" />
        <obougrid:Column DataField="IdFactura" HeaderText="<%$ Resources:SupplyTrack, Select %>"><TemplateSettings TemplateId="cbSelect" /></obougrid:Column>
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, Invoice %>" />
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}"><TemplateSettings TemplateId="DateTemplate" /></obougrid:Column>
        <obougrid:Column DataField="DCliente" HeaderText="<%$ Resources:SupplyTrack, Customer %>" />
        <obougrid:Column DataField="NoControl" HeaderText="<%$ Resources:SupplyTrack, ControlNumber %>" />
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
        <obougrid:Column DataField="FechaEstimadaPago" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" DataFormatString="{0:d}"><TemplateSettings TemplateId="DateTemplate" /></obougrid:Column>
        <obougrid:Column DataField="FechaEstimadaPago" HeaderText="<%$ Resources:SupplyTrack, NewPaymentDate %>" DataFormatString="{0:d}"><TemplateSettings TemplateId="txtPaymentTemplate" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="DateTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="txtPaymentTemplate" runat="server"><Template>
          <div onclick="event.stopPropagation();">
            <asp:TextBox ID="txtPaymentDate" runat="server" Text='<%# Container.Value %>' />
            <dramcale:Calendar ID="dtePaymentDate" runat="server" DatePickerMode="true" TextBoxId="txtPaymentDate" />
          </div>
        </Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="cbSelect" runat="server"><Template><input type="checkbox" onclick="event.stopPropagation();selectPaymentRow(<%# Container.DataItemIndex %>, this);" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="btnUpdatePayment" Text="<%$ Resources:SupplyTrack, UpdatePayment %>" runat="server" OnClick="btnUpdate_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
