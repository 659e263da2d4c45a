<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_Adenda" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_Adenda (module 12): the addenda of a company's invoices for a customs broker, signed with a FIEL. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnAplicar" Text="Aplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnAplicarEnviar" Text="Aplicar enviar" runat="server" OnClick="btnAplicarEnviar_Click" />
    Subdivision <asp:CheckBox ID="chkSubdivision" runat="server" />
    Agente aduanal <asp:DropDownList ID="ddlAgenteAduanal" runat="server" OnSelectedIndexChanged="ddlAgenteAduanal_SelectedIndexChanged" />
    Estado destinatario <asp:DropDownList ID="ddlEstadoDestinatario" runat="server" OnSelectedIndexChanged="ddlEstadoDestinatario_SelectedIndexChanged" />
    Estado emisor <asp:DropDownList ID="ddlEstadoEmisor" runat="server" OnSelectedIndexChanged="ddlEstadoEmisor_SelectedIndexChanged" />
    FIEL <asp:DropDownList ID="ddlFIEL" runat="server" OnSelectedIndexChanged="ddlFIEL_SelectedIndexChanged" />
    Municipio destinatario <asp:DropDownList ID="ddlMunicipioDestinatario" runat="server" />
    Municipio emisor <asp:DropDownList ID="ddlMunicipioEmisor" runat="server" />
    Numero factura <asp:DropDownList ID="ddlNumeroFactura" runat="server" OnSelectedIndexChanged="ddlNumeroFactura_SelectedIndexChanged" />
    Pais destinatario <asp:DropDownList ID="ddlPaisDestinatario" runat="server" OnSelectedIndexChanged="ddlPaisDestinatario_SelectedIndexChanged" />
    Pais emisor <asp:DropDownList ID="ddlPaisEmisor" runat="server" OnSelectedIndexChanged="ddlPaisEmisor_SelectedIndexChanged" />
    Tipo moneda <asp:DropDownList ID="ddlTipoMoneda" runat="server" />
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
    <asp:LinkButton ID="lnkEstatusAdenda" Text="Estatus adenda" runat="server" OnClick="lnkEstatusAdenda_Click" />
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
    Buscar factura <asp:TextBox ID="txtBuscarFactura" runat="server" />
    Buscar relacion <asp:TextBox ID="txtBuscarRelacion" runat="server" />
    COVE <asp:TextBox ID="txtCOVE" runat="server" />
    Calle destinatario <asp:TextBox ID="txtCalleDestinatario" runat="server" />
    Calle emisor <asp:TextBox ID="txtCalleEmisor" runat="server" />
    Codigo postal destinatario <asp:TextBox ID="txtCodigoPostalDestinatario" runat="server" />
    Codigo postal emisor <asp:TextBox ID="txtCodigoPostalEmisor" runat="server" />
    Colonia destinatario <asp:TextBox ID="txtColoniaDestinatario" runat="server" />
    Colonia emisor <asp:TextBox ID="txtColoniaEmisor" runat="server" />
    Email <asp:TextBox ID="txtEmail" runat="server" />
    Factor moneda <asp:TextBox ID="txtFactorMoneda" runat="server" />
    Identificacion destinatario <asp:TextBox ID="txtIdentificacionDestinatario" runat="server" />
    Identificacion emisor <asp:TextBox ID="txtIdentificacionEmisor" runat="server" />
    Nombre destinatario <asp:TextBox ID="txtNombreDestinatario" runat="server" />
    Nombre emisor <asp:TextBox ID="txtNombreEmisor" runat="server" />
    Num ext destinatario <asp:TextBox ID="txtNumExtDestinatario" runat="server" />
    Num ext emisor <asp:TextBox ID="txtNumExtEmisor" runat="server" />
    Num int destinatario <asp:TextBox ID="txtNumIntDestinatario" runat="server" />
    Num int emisor <asp:TextBox ID="txtNumIntEmisor" runat="server" />
    Numero factura <asp:TextBox ID="txtNumeroFactura" runat="server" />
    Numero relacion <asp:TextBox ID="txtNumeroRelacion" runat="server" />
    Observaciones <asp:TextBox ID="txtObservaciones" runat="server" />
    RFC consulta <asp:TextBox ID="txtRFCConsulta" runat="server" />
    Tipo operacion <asp:TextBox ID="txtTipoOperacion" runat="server" />
    Ubicacion destinatario <asp:TextBox ID="txtUbicacionDestinatario" runat="server" />
    Ubicacion emisor <asp:TextBox ID="txtUbicacionEmisor" runat="server" />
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
