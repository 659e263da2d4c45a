<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_Adenda" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_Adenda (module 12): the addenda of a company's invoices for a customs broker, signed with a FIEL. The broker, the
     FIEL and the kind (one invoice or a relation of invoices) show the search of that kind; the invoice or relation picked
     in its box is searched, checked and shown (header, issuer, receiver, goods) with the buttons that store and send it. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <script type="text/javascript">
    function adendaAutocomplete(box, url, hidden, key) {
        $('#' + box).autocomplete({
            source: function (request, response) {
                $.ajax({ url: url, type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                    data: JSON.stringify({ value: request.term }),
                    success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item[key] }; })); }
                });
            },
            select: function (event, ui) { $('#' + hidden).val(ui.item.id); }
        });
    }
    function pageLoad() {
        adendaAutocomplete('<%= txtBuscarFactura.ClientID %>', '<%= URLSearchInvoice %>', '<%= hdnIdFactura.ClientID %>', 'ID');
        adendaAutocomplete('<%= txtBuscarRelacion.ClientID %>', '<%= URLSearchInvoiceRelation %>', '<%= hdnIdRelacion.ClientID %>', 'sID');
    }
    </script>
    <asp:UpdatePanel ID="udpTitle" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Label ID="lblTitle" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpSearchInvoice" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:HiddenField ID="hdnIdAdenda" runat="server" />
        <input type="hidden" id="hdnIdFactura" runat="server" />
        <asp:HiddenField ID="hdnIdRelacion" runat="server" />
        <asp:HiddenField ID="hdnIdUbicacionDestinatario" runat="server" />
        <asp:HiddenField ID="hdnIdUbicacionEmisor" runat="server" />
        <asp:HiddenField ID="hdnIsAutomotriz" runat="server" />
        <asp:HiddenField ID="hdnIsCompra" runat="server" />
        <asp:HiddenField ID="hdnIsEditing" runat="server" Value="false" />
        <asp:HiddenField ID="hdnListaFacturasRelacion" runat="server" />
        <asp:HiddenField ID="hdnLstDetalleFactura" runat="server" />
        <asp:Table ID="tblSearchInvoice" runat="server">
            <asp:TableRow><asp:TableCell>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" /> <asp:DropDownList ID="ddlAgenteAduanal" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAgenteAduanal_SelectedIndexChanged" />
                FIEL <asp:DropDownList ID="ddlFIEL" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlFIEL_SelectedIndexChanged" />
                <asp:RadioButton ID="rbIndividual" Text="<%$ Resources:SupplyTrack, Individual_ %>" GroupName="TipoAdenda" AutoPostBack="true" runat="server" OnCheckedChanged="rbIndividual_CheckedChanged" />
                <asp:RadioButton ID="rbRelacion" Text="<%$ Resources:SupplyTrack, InvoiceRelation %>" GroupName="TipoAdenda" AutoPostBack="true" runat="server" OnCheckedChanged="rbIndividual_CheckedChanged" />
            </asp:TableCell></asp:TableRow>
            <asp:TableRow><asp:TableCell>
                <asp:Table ID="tblBuscarFactura" runat="server" Visible="false">
                    <asp:TableRow><asp:TableCell>
                        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchInvoice %>" /> <asp:TextBox ID="txtBuscarFactura" runat="server" />
                        <asp:Button ID="btnBuscarFactura" Text="<%$ Resources:SupplyTrack, SearchInvoice %>" runat="server" OnClick="btnBuscarFactura_Click" />
                        <asp:Label ID="lblErrorFactura" runat="server" />
                    </asp:TableCell></asp:TableRow>
                </asp:Table>
                <asp:Table ID="tblBuscarRelacion" runat="server" Visible="false">
                    <asp:TableRow><asp:TableCell>
                        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchRelation %>" /> <asp:TextBox ID="txtBuscarRelacion" runat="server" />
                        <asp:Button ID="btnBuscarRelacion" Text="<%$ Resources:SupplyTrack, SearchRelation %>" runat="server" OnClick="btnBuscarRelacion_Click" />
                        <asp:Label ID="lblErrorRelacion" runat="server" />
                    </asp:TableCell></asp:TableRow>
                </asp:Table>
                <asp:Table ID="tblConfigurarRelacion" runat="server" Visible="false">
                    <asp:TableRow><asp:TableCell>
                        <asp:GridView ID="grdConfigurarRelacion" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDeleting="grdConfigurarRelacion_RowDeleting">
                            <Columns>
                                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>">
                                    <ItemTemplate><%# Eval("NumeroFactura") %></ItemTemplate>
                                    <FooterTemplate>
                                        <asp:TextBox ID="txtGrdNumeroFactura" runat="server" />
                                        <asp:Button ID="btnGrdAddInvoice" Text="Add invoice" runat="server" OnClick="btnGrdAddInvoice_Click" />
                                    </FooterTemplate>
                                </asp:TemplateField>
                                <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
                            </Columns>
                        </asp:GridView>
                        <asp:Label ID="lblErrorInvoiceRelation" runat="server" />
                        <asp:Button ID="btnContinuarRelacion" Text="<%$ Resources:SupplyTrack, ContinueRelationship %>" runat="server" OnClick="btnContinuarRelacion_Click" />
                    </asp:TableCell></asp:TableRow>
                </asp:Table>
            </asp:TableCell></asp:TableRow>
        </asp:Table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpAdendaHeader" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Label ID="lblErrorWS" runat="server" />
        <asp:Table ID="tblAdendaHeader" runat="server">
            <asp:TableRow><asp:TableCell>
                <table><tr id="trNumeroRelacion" runat="server"><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RelationshipNumber %>" /> <asp:TextBox ID="txtNumeroRelacion" runat="server" /></td></tr></table>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:DropDownList ID="ddlNumeroFactura" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlNumeroFactura_SelectedIndexChanged" />
                <asp:TextBox ID="txtNumeroFactura" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyType %>" /> <asp:DropDownList ID="ddlTipoMoneda" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyFactor %>" /> <asp:TextBox ID="txtFactorMoneda" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Subdivision %>" /> <asp:CheckBox ID="chkSubdivision" runat="server" />
                COVE <asp:TextBox ID="txtCOVE" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EMail %>" /> <asp:TextBox ID="txtEmail" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeOperation %>" /> <asp:TextBox ID="txtTipoOperacion" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RFCsConsulta %>" /> <asp:TextBox ID="txtRFCConsulta" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservaciones" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AdendaNumber %>" /> <asp:TextBox ID="txtAdendaNumber" runat="server" />
                <asp:Label ID="lblEstatusAdendaValue" runat="server" />
                <asp:LinkButton ID="lnkEstatusAdenda" Text="<%$ Resources:SupplyTrack, AddendumStatus %>" runat="server" OnClick="lnkEstatusAdenda_Click" />
                <asp:LinkButton ID="lnkEditarUbicaciones" runat="server" Visible="false" OnClick="lnkEditarUbicaciones_Click" />
            </asp:TableCell></asp:TableRow>
        </asp:Table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpEmisor" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Table ID="tblEmisor" runat="server">
            <asp:TableRow><asp:TableCell>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssuerLocation %>" /> <asp:TextBox ID="txtUbicacionEmisor" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssuerName %>" /> <asp:TextBox ID="txtNombreEmisor" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssuerStreet %>" /> <asp:TextBox ID="txtCalleEmisor" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssuerIdentification %>" /> <asp:TextBox ID="txtIdentificacionEmisor" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExteriorNumber %>" /> <asp:TextBox ID="txtNumExtEmisor" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InteriorNumber %>" /> <asp:TextBox ID="txtNumIntEmisor" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssuerCountry %>" /> <asp:DropDownList ID="ddlPaisEmisor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPaisEmisor_SelectedIndexChanged" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssuerState %>" /> <asp:DropDownList ID="ddlEstadoEmisor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlEstadoEmisor_SelectedIndexChanged" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssuerMunicipality %>" /> <asp:DropDownList ID="ddlMunicipioEmisor" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssuerNeighborhood %>" /> <asp:TextBox ID="txtColoniaEmisor" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssuerZipCode %>" /> <asp:TextBox ID="txtCodigoPostalEmisor" runat="server" />
            </asp:TableCell></asp:TableRow>
        </asp:Table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpDestinatario" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Table ID="tblDestinatario" runat="server">
            <asp:TableRow><asp:TableCell>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientLocation %>" /> <asp:TextBox ID="txtUbicacionDestinatario" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientName %>" /> <asp:TextBox ID="txtNombreDestinatario" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientStreet %>" /> <asp:TextBox ID="txtCalleDestinatario" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientIdentification %>" /> <asp:TextBox ID="txtIdentificacionDestinatario" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExteriorNumber %>" /> <asp:TextBox ID="txtNumExtDestinatario" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InteriorNumber %>" /> <asp:TextBox ID="txtNumIntDestinatario" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientCountry %>" /> <asp:DropDownList ID="ddlPaisDestinatario" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPaisDestinatario_SelectedIndexChanged" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientState %>" /> <asp:DropDownList ID="ddlEstadoDestinatario" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlEstadoDestinatario_SelectedIndexChanged" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientMunicipality %>" /> <asp:DropDownList ID="ddlMunicipioDestinatario" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientNeighborhood %>" /> <asp:TextBox ID="txtColoniaDestinatario" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecipientZipCode %>" /> <asp:TextBox ID="txtCodigoPostalDestinatario" runat="server" />
            </asp:TableCell></asp:TableRow>
        </asp:Table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpMercancia" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Table ID="tblMercancia" runat="server">
            <asp:TableRow><asp:TableCell>
                <asp:GridView ID="grdMercancia" runat="server" AutoGenerateColumns="false" OnRowEditing="grdMercancia_RowEditing" OnRowCancelingEdit="grdMercancia_RowCancelingEdit" OnRowUpdating="grdMercancia_RowUpdating">
                  <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartNumber %>"><ItemTemplate><asp:Label ID="lblGrdIdDetalleFactura" runat="server" Text='<%# Eval("IdDetalleFactura") %>' Visible="false" /><asp:Label ID="lblGrdIdAdendaInvoiceDetail" runat="server" Text='<%# Eval("IdAdendaInvoiceDetail") %>' Visible="false" /><%# Eval("NumeroParte") %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><%# Eval("Descripcion") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdDescripcion" runat="server" Text='<%# Eval("Descripcion") %>' /></EditItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><%# Eval("Cantidad") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdCantidad" runat="server" Text='<%# Eval("Cantidad") %>' /></EditItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UnitOfMeasure %>"><ItemTemplate><%# Eval("UM") %></ItemTemplate><EditItemTemplate><asp:DropDownList ID="ddlGrdUnidadMedida" runat="server" /></EditItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UnitValue %>"><ItemTemplate><%# Eval("ValorUnitario") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdPrecioUnitario" runat="server" Text='<%# Eval("ValorUnitario") %>' /></EditItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TotalValue %>"><ItemTemplate><%# Eval("ValorTotal") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdValorTotal" runat="server" Text='<%# Eval("ValorTotal") %>' /></EditItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ValorDolares %>"><ItemTemplate><%# Eval("ValorDolares") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdValorDolar" runat="server" Text='<%# Eval("ValorDolares") %>' /></EditItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Accessories %>"><ItemTemplate><%# Eval("Accesorios") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdAccesorios" runat="server" Text='<%# Eval("Accesorios") %>' /></EditItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Brand %>"><ItemTemplate><%# Eval("Marca") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdMarca" runat="server" Text='<%# Eval("Marca") %>' /></EditItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Model %>"><ItemTemplate><%# Eval("Modelo") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdModelo" runat="server" Text='<%# Eval("Modelo") %>' /></EditItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Submodel %>"><ItemTemplate><%# Eval("Submodelo") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdSubmodelo" runat="server" Text='<%# Eval("Submodelo") %>' /></EditItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>"><ItemTemplate><%# Eval("SerialNumber") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtGrdSerie" runat="server" Text='<%# Eval("SerialNumber") %>' /></EditItemTemplate></asp:TemplateField>
                    <asp:CommandField ShowEditButton="true" CausesValidation="false" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
                  </Columns>
                </asp:GridView>
            </asp:TableCell></asp:TableRow>
        </asp:Table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpBotones" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:Table ID="tblBotones" runat="server">
            <asp:TableRow><asp:TableCell>
                <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
                <asp:Button ID="btnAplicarEnviar" Text="<%$ Resources:SupplyTrack, ApplyAndSend %>" runat="server" OnClick="btnAplicarEnviar_Click" />
            </asp:TableCell></asp:TableRow>
        </asp:Table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpChangeInvoice" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <dramwind:Dialog ID="dlgChangeInvoice" runat="server">
            <asp:Button ID="btnAceptarDlg" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnAceptarDlg_Click" />
            <asp:Button ID="btnRechazarDlg" Text="<%$ Resources:SupplyTrack, Reject %>" runat="server" OnClick="btnRechazarDlg_Click" />
            <asp:Button ID="btnCancelarDlg" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelarDlg_Click" />
        </dramwind:Dialog>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
