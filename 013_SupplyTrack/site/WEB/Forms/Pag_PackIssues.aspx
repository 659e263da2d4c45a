<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PackIssues" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:RadioButton ID="rdbCollFailed" runat="server" />
    <asp:RadioButton ID="rdbIssues" runat="server" />
    <div id="divLabelInvoice" runat="server"></div>
    <asp:Label ID="Label1" runat="server" />
    <div id="divDrop" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <asp:DropDownList ID="ddlInvoice" runat="server" DataTextField="NumeroFactura" DataValueField="IdFactura" AutoPostBack="true" OnSelectedIndexChanged="ddlInvoice_SelectedIndexChanged" />
    <div id="divCtrolInvoice" runat="server"></div>
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:HiddenField ID="hdnIdInvoice" runat="server" />
    <asp:Button ID="btnValidateInvoice" Text="<%$ Resources:SupplyTrack, ValidateInvoice %>" runat="server" OnClick="btnValidateInvoice_Click" />
    <asp:Label ID="lblDate" runat="server" />
    <asp:Label ID="lblInvoiceDate" runat="server" />
    <asp:Label ID="lblMensaje" runat="server" />
    <asp:UpdatePanel ID="upGrdInvoice" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdInvoice" runat="server" AutoGenerateColumns="false" DataKeyNames="NumeroFactura" OnSelectedIndexChanged="grdInvoice_SelectedIndexChanged">
        <Columns>
            <asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="Supplier" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
            <asp:BoundField DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
            <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" />
            <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
        </Columns>
    </asp:GridView>
    <asp:UpdatePanel ID="upLblDetail" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblDetail" runat="server" />
    <asp:UpdatePanel ID="upDetails" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdInvoiceDetail" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdInvoiceDetail_RowDataBound">
        <Columns>
            <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundField Visible="false" DataField="IdParte" />
            <asp:BoundField DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
            <asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundField DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
            <asp:BoundField Visible="false" DataField="IdFactura" />
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="NotifiedColum" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField Visible="false" DataField="IdDetalleFactura" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblComments" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtComments" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnSend" Text="<%$ Resources:SupplyTrack, Send %>" runat="server" OnClick="btnSend_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function InvoiceWithoutDetail() { alert('<%= GetGlobalResourceObject("SupplyTrack", "InvoiceWithoutDetail") %>'); }
function Sent() { alert('<%= GetGlobalResourceObject("SupplyTrack", "Sent") %>'); }
function SelectDetail() { alert('<%= GetGlobalResourceObject("SupplyTrack", "PleaseSelectDetailsToRelate") %>'); }
function SelectIssues() { stControl('rdbIssues').focus(); }
</script>
</asp:Content>
