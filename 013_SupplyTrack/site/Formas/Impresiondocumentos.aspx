<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ImpresionDocumentos" %>
<%-- ImpresionDocumentos (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:CompareValidator ID="compFecha" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cboEmbarcador" Operator="DataTypeCheck" Type="String" />
    <table id="tblImpresionCO" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Language %>" /> <asp:DropDownList ID="cboIdioma" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TariffClassification %>" /> <asp:DropDownList ID="cboClasificacionArancelaria" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProducerOnPrintout %>" /> <asp:RadioButtonList ID="rdbProducerPrint" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, ProducerCompanyName %>" Selected="True" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, NotAvailable %>" /><asp:ListItem Value="3" Text="<%$ Resources:SupplyTrack, Various %>" /></asp:RadioButtonList>
    <asp:Label ID="lbUnKnownImporter" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnknownImporter %>" /> <asp:CheckBox ID="chkUnKnownImporter" runat="server" />
    <table><tr id="trSelectAutomotiveDefault" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutomotiveVersionByDefault %>" /> <asp:CheckBox ID="chkSelectAutomotiveDefault" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Signature %>" /> <asp:CheckBox ID="chkSignature" runat="server" OnCheckedChange="chkSignature_CheckedChange" />
    <table id="tblFechaElaboracion" runat="server"><tr><td></td></tr></table>
    <table id="tblFechaCreacion" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ElaborationDate %>" /> <asp:TextBox ID="txtFechaElaboracion" runat="server" />
    <dramcale:Calendar ID="dteIssueDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeIssueDate" runat="server" TargetControlID="txtFechaElaboracion" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevIssueDate" runat="server" ControlToValidate="txtFechaElaboracion" ControlExtender="meeIssueDate" />
    <table id="tblValoracionDistinta" runat="server"><tr><td></td></tr></table>
    <asp:RadioButton ID="BaseGravableYes" runat="server" />
    <asp:RadioButton ID="BaseGravableNo" runat="server" />
    <asp:GridView ID="grdMetodoDistinto" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="IdValoracionDistintaDetalle" Visible="false" /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ItemNumber %>"><ItemTemplate><asp:TextBox ID="txtNumeracion" runat="server" Text='<%# Eval("Numeracion") %>' /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="ValorDeterminado" HeaderText="<%$ Resources:SupplyTrack, DeterminedValue %>" /><asp:BoundField DataField="Mercancias" HeaderText="<%$ Resources:SupplyTrack, Merchandise %>" /><asp:BoundField DataField="MetodoValoracion" HeaderText="<%$ Resources:SupplyTrack, ValuationMethod %>" /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Reason %>"><ItemTemplate><asp:TextBox ID="txtMotivo" runat="server" Text='<%# Eval("Motivo") %>' /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Annex %>"><ItemTemplate><asp:CheckBox ID="chkDocumentoAnexado" runat="server" Checked='<%# Eval("Anexo") %>' /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DocumentNumber %>"><ItemTemplate><asp:TextBox ID="txtNumeroDocumentoAnexado" runat="server" Text='<%# Eval("NumeroAnexo") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    <table id="tblDocumentoTransporte" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Shipper %>" /> <asp:DropDownList ID="cboEmbarcador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Receiver %>" /> <asp:DropDownList ID="cboReceptor" runat="server" />
    <table id="tblFactura" runat="server"><tr><td></td></tr></table>
    <table id="tblFormat" runat="server"><tr><td></td></tr></table>
    <asp:RadioButton ID="rbUSFormat" runat="server" GroupName="InvoiceFormat" Text="<%$ Resources:SupplyTrack, USFormat %>" />
    <table><tr id="BrazilFormat" runat="server"><td></td></tr></table>
    <div id="FullInvoice" runat="server"></div>
    <asp:RadioButton ID="rbFullInvoiceFormatDefault" runat="server" GroupName="InvoiceFormat" Text="<%$ Resources:SupplyTrack, FullInvoiceFormatDefault %>" />
    <table><tr id="BrazilFormatUS" runat="server"><td></td></tr></table>
    <asp:Label ID="lblFullInvoiceUS" runat="server" />
    <asp:RadioButton ID="rbFullInvoiceFormatUS" runat="server" GroupName="InvoiceFormat" Text="<%$ Resources:SupplyTrack, FullInvoiceUS %>" />
    <asp:RadioButton ID="rbComercialFormat" runat="server" GroupName="InvoiceFormat" Text="<%$ Resources:SupplyTrack, Comercial %>" />
    <asp:RadioButton ID="rbPackingList" runat="server" GroupName="InvoiceFormat" Text="<%$ Resources:SupplyTrack, PackingList %>" />
    <asp:Label ID="lblVirtualInvoiceMX" runat="server" />
    <asp:RadioButton ID="rbVirtualInvoiceMX" runat="server" GroupName="InvoiceFormat" Text="<%$ Resources:SupplyTrack, VirtualInvoiceMX %>" />
    <table id="tblSettings" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BreakDownTaxes %>" /> <asp:CheckBox ID="chkDesglosarImpuestos" runat="server" />
    <table><tr id="trNoDutiable" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NonDutiable %>" /> <asp:CheckBox ID="cbNonDutiable" runat="server" />
    <table id="tblFiles" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Files %>" /> <asp:CheckBoxList ID="cbFiles" runat="server" />
    <table><tr id="trForm" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Form %>" /> <asp:DropDownList ID="ddlForm" runat="server" />
    <table id="tblPackingList" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Identifiers %>" /> <asp:CheckBox ID="chkIdentifiers" runat="server" />
    <table id="tblDeterminacionMetodo" runat="server" visible="false"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Yes %>" /> <asp:CheckBox ID="chkResp1Si" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, No %>" /> <asp:CheckBox ID="chkResp1No" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Answer %>" /> 2 <asp:RadioButtonList ID="rblRespuesta2" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Answer %>" /> 3 <asp:RadioButtonList ID="rblRespuesta3" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Answer %>" /> 4 <asp:RadioButtonList ID="rblRespuesta4" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Answer %>" /> 5 <asp:RadioButtonList ID="rblRespuesta5" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <table id="tblValorTransaccion" runat="server" visible="false"><tr><td></td></tr></table>
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransactionValue %>" /> <asp:RadioButtonList ID="rblVTRespuesta" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <table id="tblMetValAduana" runat="server" visible="false"><tr><td></td></tr></table>
    <table><tr id="trMetodoV" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMetodoV" runat="server" />
    <table><tr id="trResMetodoV" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValuationMethod %>" /> <asp:RadioButtonList ID="rblMetRespuesta" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Label ID="lblUnansweredQuestions" runat="server" />
    <table id="tblImportExportFull" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rblImportExportFull" runat="server"><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <table><tr id="trNotExistsRate" runat="server"><td></td></tr></table>
    <asp:Label ID="lblNotExistsRate" runat="server" />
    <asp:HyperLink ID="hlCreateRate" runat="server" />
    <table><tr id="trFormat" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Format %>" /> <asp:RadioButtonList ID="rblFormat" runat="server"><asp:ListItem Text="PDF" Selected="True" /><asp:ListItem Text="Word" /></asp:RadioButtonList>
    <asp:UpdatePanel ID="updPage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnContinuar" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinuar_Click" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
<script type="text/javascript">
function ForzarPostB() { setTimeout(function () { __doPostBack('', ''); }, 1000); }
</script>
</asp:Content>
