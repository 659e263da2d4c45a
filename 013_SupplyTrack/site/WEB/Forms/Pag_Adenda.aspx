<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_Adenda" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_Adenda (module 12): the addenda of a company's invoices for a customs broker, signed with a FIEL. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnAplicarEnviar" runat="server" OnClick="btnAplicarEnviar_Click" />
    <asp:CheckBox ID="chkSubdivision" runat="server" />
    <asp:DropDownList ID="ddlAgenteAduanal" runat="server" OnSelectedIndexChanged="ddlAgenteAduanal_SelectedIndexChanged" />
    <asp:DropDownList ID="ddlEstadoDestinatario" runat="server" OnSelectedIndexChanged="ddlEstadoDestinatario_SelectedIndexChanged" />
    <asp:DropDownList ID="ddlEstadoEmisor" runat="server" OnSelectedIndexChanged="ddlEstadoEmisor_SelectedIndexChanged" />
    <asp:DropDownList ID="ddlFIEL" runat="server" OnSelectedIndexChanged="ddlFIEL_SelectedIndexChanged" />
    <asp:DropDownList ID="ddlMunicipioDestinatario" runat="server" />
    <asp:DropDownList ID="ddlMunicipioEmisor" runat="server" />
    <asp:DropDownList ID="ddlNumeroFactura" runat="server" OnSelectedIndexChanged="ddlNumeroFactura_SelectedIndexChanged" />
    <asp:DropDownList ID="ddlPaisDestinatario" runat="server" OnSelectedIndexChanged="ddlPaisDestinatario_SelectedIndexChanged" />
    <asp:DropDownList ID="ddlPaisEmisor" runat="server" OnSelectedIndexChanged="ddlPaisEmisor_SelectedIndexChanged" />
    <asp:DropDownList ID="ddlTipoMoneda" runat="server" />
    <asp:GridView ID="grdConfigurarRelacion" runat="server" AutoGenerateColumns="true" OnRowDeleting="grdConfigurarRelacion_RowDeleting" />
    <asp:GridView ID="grdMercancia" runat="server" AutoGenerateColumns="true" OnRowEditing="grdMercancia_RowEditing" OnRowCancelingEdit="grdMercancia_RowCancelingEdit" OnRowUpdating="grdMercancia_RowUpdating" />
    <asp:HiddenField ID="hdnIdAdenda" runat="server" />
    <input type="hidden" id="hdnIdFactura" runat="server" />
    <asp:HiddenField ID="hdnIdRelacion" runat="server" />
    <asp:HiddenField ID="hdnIdUbicacionDestinatario" runat="server" />
    <asp:HiddenField ID="hdnIdUbicacionEmisor" runat="server" />
    <asp:HiddenField ID="hdnIsAutomotriz" runat="server" />
    <asp:HiddenField ID="hdnIsCompra" runat="server" />
    <asp:HiddenField ID="hdnIsEditing" runat="server" />
    <asp:HiddenField ID="hdnListaFacturasRelacion" runat="server" />
    <asp:HiddenField ID="hdnLstDetalleFactura" runat="server" />
    <asp:Label ID="lblErrorFactura" runat="server" />
    <asp:Label ID="lblErrorInvoiceRelation" runat="server" />
    <asp:Label ID="lblErrorRelacion" runat="server" />
    <asp:Label ID="lblErrorWS" runat="server" />
    <asp:Label ID="lblEstatusAdendaValue" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:LinkButton ID="lnkEditarUbicaciones" runat="server" OnClick="lnkEditarUbicaciones_Click" />
    <asp:LinkButton ID="lnkEstatusAdenda" runat="server" OnClick="lnkEstatusAdenda_Click" />
    <asp:RadioButton ID="rbIndividual" runat="server" OnCheckedChanged="rbIndividual_CheckedChanged" />
    <asp:RadioButton ID="rbRelacion" runat="server" />
    <asp:Table ID="tblAdendaHeader" runat="server" />
    <asp:Table ID="tblBotones" runat="server" />
    <asp:Table ID="tblBuscarFactura" runat="server" />
    <asp:Table ID="tblBuscarRelacion" runat="server" />
    <asp:Table ID="tblConfigurarRelacion" runat="server" />
    <asp:Table ID="tblDestinatario" runat="server" />
    <asp:Table ID="tblEmisor" runat="server" />
    <asp:Table ID="tblMercancia" runat="server" />
    <asp:Table ID="tblSearchInvoice" runat="server" />
    <table><tr id="trNumeroRelacion" runat="server"><td></td></tr></table>
    <asp:TextBox ID="txtAdendaNumber" runat="server" />
    <asp:TextBox ID="txtBuscarFactura" runat="server" />
    <asp:TextBox ID="txtBuscarRelacion" runat="server" />
    <asp:TextBox ID="txtCOVE" runat="server" />
    <asp:TextBox ID="txtCalleDestinatario" runat="server" />
    <asp:TextBox ID="txtCalleEmisor" runat="server" />
    <asp:TextBox ID="txtCodigoPostalDestinatario" runat="server" />
    <asp:TextBox ID="txtCodigoPostalEmisor" runat="server" />
    <asp:TextBox ID="txtColoniaDestinatario" runat="server" />
    <asp:TextBox ID="txtColoniaEmisor" runat="server" />
    <asp:TextBox ID="txtEmail" runat="server" />
    <asp:TextBox ID="txtFactorMoneda" runat="server" />
    <asp:TextBox ID="txtIdentificacionDestinatario" runat="server" />
    <asp:TextBox ID="txtIdentificacionEmisor" runat="server" />
    <asp:TextBox ID="txtNombreDestinatario" runat="server" />
    <asp:TextBox ID="txtNombreEmisor" runat="server" />
    <asp:TextBox ID="txtNumExtDestinatario" runat="server" />
    <asp:TextBox ID="txtNumExtEmisor" runat="server" />
    <asp:TextBox ID="txtNumIntDestinatario" runat="server" />
    <asp:TextBox ID="txtNumIntEmisor" runat="server" />
    <asp:TextBox ID="txtNumeroFactura" runat="server" />
    <asp:TextBox ID="txtNumeroRelacion" runat="server" />
    <asp:TextBox ID="txtObservaciones" runat="server" />
    <asp:TextBox ID="txtRFCConsulta" runat="server" />
    <asp:TextBox ID="txtTipoOperacion" runat="server" />
    <asp:TextBox ID="txtUbicacionDestinatario" runat="server" />
    <asp:TextBox ID="txtUbicacionEmisor" runat="server" />
    <asp:UpdatePanel ID="udpAdendaHeader" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpBotones" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpChangeInvoice" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpDestinatario" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpEmisor" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpMercancia" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpSearchInvoice" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpTitle" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgChangeInvoice" runat="server" />
</asp:Content>
