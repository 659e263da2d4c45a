<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddInvoicesToRemesas" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteRemesasWebFormFolder" Src="~/WEB/UserControls/SupplyTrackAutoCompleteRemesasWebFormFolder.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pop_AddInvoicesToRemesas (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnCloseGeneric" runat="server" />
    <asp:Button ID="btnClearFields" runat="server" OnClick="btnClearFields_Click" />
    <div id="lblTitulo" runat="server"></div>
    <asp:HiddenField ID="hdnIdPrepedimento" runat="server" />
    <asp:Label ID="lblBusqueda" runat="server" />
    <asp:RadioButtonList ID="rblTipoBusqueda" runat="server" OnSelectedIndexChanged="rblTipoBusqueda_SelectedIndexChanged" />
    <div id="BuscarPorFactura" runat="server"></div>
    <uc:SupplyTrackAutoCompleteRemesasWebFormFolder ID="txtRemesasNumber" runat="server" />
    <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:TextBox ID="txtSupplierCustomer" runat="server" />
    <asp:TextBox ID="txteDocument" runat="server" />
    <div id="BuscarPorTrafico" runat="server"></div>
    <asp:TextBox ID="txtNumeroTrafico" runat="server" />
    <input type="hidden" id="txtIdNumeroTrafico" runat="server" />
    <div id="BuscarPorEmbarque" runat="server"></div>
    <asp:TextBox ID="txtNumeroEmbarque" runat="server" />
    <input type="hidden" id="txtIdNumeroEmbarque" runat="server" />
    <asp:PlaceHolder ID="phBotones" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Button ID="btnAddAndClose" runat="server" OnClick="btnAddAndClose_Click" />
    <asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
    <asp:UpdatePanel ID="IdMEssageError" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:UpdatePanel ID="udpDetalle" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="rowSelectedIndex" runat="server" />
    <asp:GridView ID="grdFacturas" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdFacturas_RowDataBound" />
    <dramwind:Dialog ID="dlgShipments" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:HiddenField ID="hdnShowDlgShipments" runat="server" />
    <asp:GridView ID="grdShipments" runat="server" AutoGenerateColumns="true" OnSelectedIndexChanged="grdShipments_SelectedIndexChanged" OnRowDataBound="grdShipments_RowDataBound" />
    <uc:ModalProgress ID="modal" runat="server" />
</asp:Content>
