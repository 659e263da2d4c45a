<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_CFDIComplementoComercioExterior" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_CFDIComplementoComercioExterior (module 12): the foreign trade complement of a sale invoice's CFDI (IdInvoice and its
     locations in the query string): header, issuer, receiver, owner, addressee and goods. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblEtiquetaInvoiceNumber" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:Label ID="lblEtiquetaTipoOperacion" runat="server" />
    <asp:Label ID="lblTipoOperacion" runat="server" />
    <asp:Label ID="lblEtiquetaIncoterm" runat="server" />
    <webc:DropDownListEx ID="cmbIncoterm" runat="server" />
    <asp:Label ID="lblEtiquetaFungeCertificadoOrigen" runat="server" />
    <asp:CheckBox ID="chkFungeCertificadoOrigen" runat="server" />
    <asp:Label ID="lblEtiquetaClavePedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClavePedimento %>" /> <asp:DropDownList ID="ddlClavePedimento" runat="server" />
    <asp:Label ID="lblEtiquetaNumeroExportadorconfiable" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumeroExportadorConfiable %>" /> <asp:TextBox ID="txtNumeroExportadorConfiable" runat="server" />
    <asp:Label ID="lblEtiquetaTipoCambio" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRate %>" /> <asp:TextBox ID="txtTipoCambio" runat="server" />
    <asp:Label ID="lblEtiquetaMotivoTraslado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReasonForTransfer %>" /> <asp:DropDownList ID="ddlMotivoTraslado" runat="server" />
    <asp:Label ID="lblEtiquetaSubDivision" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Subdivision %>" /> <asp:CheckBox ID="chkSubDivision" runat="server" />
    <asp:Label ID="lblEtiquetaCertificadoOrigen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CertificateOfOrigin %>" /> <asp:TextBox ID="txtCertificadoOrigen" runat="server" />
    <asp:Label ID="lblEtiquetaNumeroEmisor" runat="server" />
    <asp:Label ID="lblNumeroEmisor" runat="server" />
    <asp:Label ID="lblEtiquetaNumeroReceptor" runat="server" />
    <asp:Label ID="lblNumeroReceptor" runat="server" />
    <asp:Label ID="lblEtiquetaCompanyNameEmisor" runat="server" />
    <asp:Label ID="lblCompanyNameEmisor" runat="server" />
    <asp:Label ID="lblEtiquetaCompanyNameReceptor" runat="server" />
    <asp:Label ID="lblCompanyNameReceptor" runat="server" />
    <asp:Label ID="lblEtiquetaTaxIDNumberEmisor" runat="server" />
    <asp:Label ID="lblTaxIDNumberEmisor" runat="server" />
    <asp:Label ID="lblEtiquetaTaxIDNumberReceptor" runat="server" />
    <asp:Label ID="lblTaxIDNumberReceptor" runat="server" />
    <asp:Label ID="lblEtiquetaLocationTypeEmisor" runat="server" />
    <asp:Label ID="lblLocationTypeEmisor" runat="server" />
    <asp:Label ID="lblEtiquetaLocationTypeReceptor" runat="server" />
    <asp:Label ID="lblLocationTypeReceptor" runat="server" />
    <asp:Label ID="lblEtiquetaAddressEmisor" runat="server" />
    <asp:Label ID="lblAddressEmisor" runat="server" />
    <asp:Label ID="lblEtiquetaAddressReceptor" runat="server" />
    <asp:Label ID="lblAddressReceptor" runat="server" />
    <asp:Label ID="lblEtiquetaCityEmisor" runat="server" />
    <asp:Label ID="lblCityEmisor" runat="server" />
    <asp:Label ID="lblZipCodeEmisor" runat="server" />
    <asp:Label ID="lblEtiquetaCityReceptor" runat="server" />
    <asp:Label ID="lblCityReceptor" runat="server" />
    <asp:Label ID="lblZipCodeReceptor" runat="server" />
    <asp:Label ID="lblEtiquetaStateEmisor" runat="server" />
    <asp:Label ID="lblStateEmisor" runat="server" />
    <asp:Label ID="lblEtiquetaStateReceptor" runat="server" />
    <asp:Label ID="lblStateReceptor" runat="server" />
    <asp:Label ID="lblEtiquetaPaisEmisor" runat="server" />
    <asp:Label ID="lblPaisEmisor" runat="server" />
    <asp:Label ID="lblEtiquetaPaisReceptor" runat="server" />
    <asp:Label ID="lblPaisReceptor" runat="server" />
    <asp:Label ID="lblEtiquetaNumberPropietario" runat="server" />
    <asp:Label ID="lblNumberPropietario" runat="server" />
    <asp:Label ID="lblEtiquetaNumberDestinatario" runat="server" />
    <asp:Label ID="lblNumberDestinatario" runat="server" />
    <asp:Label ID="lblEtiquetaCompanyNamePropietario" runat="server" />
    <asp:Label ID="lblCompanyNamePropietario" runat="server" />
    <asp:Label ID="lblEtiquetaCompanyNameDestinatario" runat="server" />
    <asp:Label ID="lblCompanyNameDestinatario" runat="server" />
    <asp:Label ID="lblEtiquetaTaxIDNumberPropietario" runat="server" />
    <asp:Label ID="lblTaxIDNumberPropietario" runat="server" />
    <asp:Label ID="lblEtiquetaLocationTypePropietario" runat="server" />
    <asp:Label ID="lblLocationTypePropietario" runat="server" />
    <asp:Label ID="lblEtiquetaLocationTypeDestinatario" runat="server" />
    <asp:Label ID="lblLocationTypeDestinatario" runat="server" />
    <asp:Label ID="lblEtiquetaAddressPropietario" runat="server" />
    <asp:Label ID="lblAddressPropietario" runat="server" />
    <asp:Label ID="lblEtiquetaAddressDestinatario" runat="server" />
    <asp:Label ID="lblAddressDestinatario" runat="server" />
    <asp:Label ID="lblEtiquetaCityPropietario" runat="server" />
    <asp:Label ID="lblCityPropietario" runat="server" />
    <asp:Label ID="lblZipCodePropietario" runat="server" />
    <asp:Label ID="lblEtiquetaCityDestinatario" runat="server" />
    <asp:Label ID="lblCityDestinatario" runat="server" />
    <asp:Label ID="lblZipCodeDestinatario" runat="server" />
    <asp:Label ID="lblEtiquetaStatePropietario" runat="server" />
    <asp:Label ID="lblStatePropietario" runat="server" />
    <asp:Label ID="lblEtiquetaStateDestinatario" runat="server" />
    <asp:Label ID="lblStateDestinatario" runat="server" />
    <asp:Label ID="lblEtiquetaPaisPropietario" runat="server" />
    <asp:Label ID="lblPaisPropietario" runat="server" />
    <asp:Label ID="lblEtiquetaPaisDestinatario" runat="server" />
    <asp:Label ID="lblPaisDestinatario" runat="server" />
    <asp:TextBox ID="txtObservaciones" runat="server" />
    <obougrid:Grid ID="grdMercancias" runat="server" AutoGenerateColumns="false" OnDeleteCommand="grdPurchaseInvoiceItems_Delete">
        <Columns>
            <obougrid:Column DataField="IdMercanciasCFDI" HeaderText=""><TemplateSettings TemplateId="IdMercanciasCFDI" /></obougrid:Column>
            <obougrid:Column DataField="IdParte" HeaderText=""><TemplateSettings TemplateId="IdParte" /></obougrid:Column>
            <obougrid:Column DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
            <obougrid:Column DataField="IdFraccion" HeaderText=""><TemplateSettings TemplateId="IdFraccion" /></obougrid:Column>
            <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <obougrid:Column DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
            <obougrid:Column DataField="UMC" HeaderText="UMC" />
            <obougrid:Column DataField="CantidadUMT" HeaderText="<%$ Resources:SupplyTrack, QuantityUMT %>"><TemplateSettings TemplateId="CantidadUMT" /></obougrid:Column>
            <obougrid:Column DataField="UMT" HeaderText="<%$ Resources:SupplyTrack, UMT %>"><TemplateSettings TemplateId="UMT" /></obougrid:Column>
            <obougrid:Column DataField="ValorUnitarioAduana" HeaderText="<%$ Resources:SupplyTrack, CustomsUnitValue %>"><TemplateSettings TemplateId="ValorUnitarioAduana" /></obougrid:Column>
            <obougrid:Column DataField="ValorDolares" HeaderText="<%$ Resources:SupplyTrack, DollarValue %>"><TemplateSettings TemplateId="ValorDolares" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Delete %>"><TemplateSettings TemplateId="DeleteMode" /></obougrid:Column>
        </Columns>
        <Templates>
            <obougrid:GridTemplate ID="IdMercanciasCFDI" runat="server"><Template><asp:HiddenField ID="hdfIdMercanciasCFDI" runat="server" Value="<%# Container.Value %>" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="IdParte" runat="server"><Template><asp:HiddenField ID="hdfIdParte" runat="server" Value="<%# Container.Value %>" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="IdFraccion" runat="server"><Template><asp:HiddenField ID="hdfIdFraccion" runat="server" Value="<%# Container.Value %>" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="CantidadUMT" runat="server"><Template><asp:TextBox ID="txtCantidadUMT" runat="server" Text="<%# Container.Value %>" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="UMT" runat="server"><Template><asp:TextBox ID="txtUMT" runat="server" Text="<%# Container.Value %>" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="ValorUnitarioAduana" runat="server"><Template><asp:Label ID="lblValorUnitarioAduana" runat="server" Text="<%# Container.Value %>" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="ValorDolares" runat="server"><Template><asp:Label ID="lblValorDolares" runat="server" Text="<%# Container.Value %>" /></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="DeleteMode" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        </Templates>
    </obougrid:Grid>
    <asp:Label ID="lblEtiquetaTotalUSD" runat="server" />
    <asp:Label ID="lblTotalUSD" runat="server" />
    <asp:Button ID="btnDescripcionesEspecificas" Text="<%$ Resources:SupplyTrack, SpecificDescriptions %>" runat="server" />
    <asp:UpdatePanel ID="updGridDescripciones" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdComentarios" runat="server" AutoGenerateColumns="false" OnRowCommand="grdComentarios_RowCommand">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:HiddenField ID="hdfIdMercanciasCFDI" runat="server" Value='<%# Eval("IdMercanciasCFDI") %>' /><asp:Label ID="lblIdMercanciasCFDI" runat="server" Text='<%# Eval("IdMercanciasCFDI") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, IdentificationNumber %>" DataField="NoIdentificacion" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Brand %>"><ItemTemplate>
                <asp:Repeater ID="RptDescripciones" runat="server"><ItemTemplate><%# Eval("Marca") %> <%# Eval("Modelo") %> <%# Eval("SubModelo") %> <%# Eval("NumeroSerie") %></ItemTemplate></asp:Repeater>
                <asp:TextBox ID="txtMarcaN" runat="server" /><asp:RequiredFieldValidator ID="reqMarca" runat="server" ControlToValidate="txtMarcaN" ValidationGroup="Descripciones" Text="*" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <asp:TextBox ID="txtModeloN" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Submodel %>" /> <asp:TextBox ID="txtSubModeloN" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="txtNumSerieN" runat="server" />
                <asp:Button ID="btnAgregarDescripcion" Text="<%$ Resources:SupplyTrack, AddDescription %>" runat="server" CommandName="Agregar" CommandArgument='<%# Container.DataItemIndex %>' ValidationGroup="Descripciones" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnGuardar" Text="<%$ Resources:SupplyTrack, Save %>" runat="server" OnClick="btnGuardar_Click" />
</asp:Content>
