<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchCargoOrder" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_SearchCargoOrder (module 16): cargo orders found by number, office, carrier, dates and the rest --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="btnNuevo" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnLimpiarCampos" runat="server" OnClick="btnClear_Click" />
    <asp:Label ID="lblNumeroOrdenCarga" runat="server" />
    <asp:TextBox ID="txtNumeroOrdenCarga" runat="server" />
    <asp:Label ID="lblOficina" runat="server" />
    <asp:TextBox ID="txtOficina" runat="server" />
    <input type="hidden" id="txtIdOficina" runat="server" />
    <asp:Label ID="lblNumeroTrafico" runat="server" />
    <asp:TextBox ID="txtNumeroTrafico" runat="server" />
    <asp:Label ID="lblNumeroTalonGuia" runat="server" />
    <asp:TextBox ID="txtNumeroTalonGuia" runat="server" />
    <asp:Label ID="lblNumeroEntrada" runat="server" />
    <asp:TextBox ID="txtNumeroEntrada" runat="server" />
    <asp:Label ID="lblTipoTransporte" runat="server" />
    <asp:DropDownList ID="ddlTipoTransporte" runat="server" />
    <asp:Label ID="lblTransportista" runat="server" />
    <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:Label ID="lblFleteGuiaPagadoHasta" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtFleteGuiaPagadoHasta" runat="server" WebServiceType="OriginDestination" />
    <asp:Label ID="lblNumeroEquipo" runat="server" />
    <asp:TextBox ID="txtNumeroEquipo" runat="server" />
    <asp:Label ID="lblCostoFlete" runat="server" />
    <asp:TextBox ID="txtCostoLimiteInferior" runat="server" />
    <asp:Label ID="lblHasta" runat="server" />
    <asp:TextBox ID="txtCostoLimiteSuperior" runat="server" />
    <asp:Label ID="lblEquipo" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtEquipment" runat="server" WebServiceType="Equipment" />
    <asp:Label ID="lblMonedaFlete" runat="server" />
    <asp:DropDownList ID="ddlMonedaFlete" runat="server" />
    <asp:Label ID="lblPlacasVehiculo" runat="server" />
    <asp:TextBox ID="txtPlacasVehiculo" runat="server" />
    <asp:Label ID="lblTipoFlete" runat="server" />
    <asp:DropDownList ID="ddlTipoFlete" runat="server" />
    <asp:Label ID="lblOperador" runat="server" />
    <asp:TextBox ID="txtOperador" runat="server" />
    <asp:Label ID="lblFacturarA" runat="server" />
    <asp:RadioButtonList ID="rdlFacturarA" runat="server"><asp:ListItem Value="C" /><asp:ListItem Value="A" /><asp:ListItem Value="T" Selected="True" /></asp:RadioButtonList>
    <asp:Label ID="lblFechaSalida" runat="server" />
    <asp:TextBox ID="txtFecha" runat="server" />
    <dramcale:Calendar ID="calStartDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeStartDate" runat="server" TargetControlID="txtFecha" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblFechaA" runat="server" />
    <asp:TextBox ID="txtFechaA" runat="server" />
    <dramcale:Calendar ID="calEndDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtFechaA" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblEntregarA" runat="server" />
    <asp:RadioButtonList ID="rdlEntregarA" runat="server"><asp:ListItem Value="C" /><asp:ListItem Value="A" /><asp:ListItem Value="T" Selected="True" /></asp:RadioButtonList>
    <asp:Label ID="lblETA" runat="server" />
    <asp:TextBox ID="txtETA" runat="server" />
    <dramcale:Calendar ID="dteETA" runat="server" />
    <ajax:MaskedEditExtender ID="mskETA" runat="server" TargetControlID="txtETA" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldETA" runat="server" ControlExtender="mskETA" ControlToValidate="txtETA" />
    <asp:Label ID="lblTransfer" runat="server" />
    <asp:TextBox ID="txtTransfer" runat="server" />
    <asp:Label ID="lblTransbordo" runat="server" />
    <asp:RadioButtonList ID="rblTransbordo" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /><asp:ListItem Value="T" Selected="True" /></asp:RadioButtonList>
    <asp:Label ID="lblSearchInvioceFormat" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtSearchInvoice" runat="server" WebServiceType="InvoicesSearchTrafico" />
    <asp:Label ID="lblInstruccionesEntrega" runat="server" />
    <textarea id="txaInstruccionesEntrega" runat="server"></textarea>
    <asp:Label ID="lblErrorOC" runat="server" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="bntBuscar_OnClick" />
    <table><tr id="Tr29" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdBusqueda" runat="server" AutoGenerateColumns="true" AllowPaging="true" OnPageIndexChanging="grdBusqueda_OnPageIndexChanging" />
</asp:Content>
