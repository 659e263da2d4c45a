<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddEditItemLite" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pop_AddEditItemLite (module 10): adds or edits an item of a lite invoice. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" ScriptMode="Release" />
    <asp:UpdatePanel ID="upTitle" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:HiddenField ID="hdnDetalleFactura" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnSeries" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_OnClick" CausesValidation="false" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="upSearch" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:TextBox ID="txtParteModelo" runat="server" />
    <asp:HiddenField ID="hdnIdPartModel" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnNumeroParteModelo" runat="server" />
    <asp:RequiredFieldValidator ID="reqParteModelo" runat="server" ControlToValidate="txtParteModelo" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierPartNumber %>" /> <asp:TextBox ID="txtParteProveedor" runat="server" />
    <asp:HiddenField ID="hdnIdParteXProveedor" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnParteProveedor" runat="server" />
    <asp:Image ID="imgWarningCurrency" runat="server" />
    <asp:Label ID="lblHazmat" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="upDetail" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblDescParteEs" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescParteEs" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescParteEs" runat="server" ControlToValidate="txtDescParteEs" Text="*" />
    <asp:Label ID="lblDescParteEn" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescParteEn" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescParteEn" runat="server" ControlToValidate="txtDescParteEn" Text="*" />
    <asp:Label ID="lblCantidadUMC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityUMC %>" /> <asp:TextBox ID="txtCantidadUMC" runat="server" />
    <asp:HiddenField ID="hdnNetWeight" runat="server" />
    <asp:HiddenField ID="hdnGrossWeight" runat="server" />
    <asp:RequiredFieldValidator ID="reqCantUMC" runat="server" ControlToValidate="txtCantidadUMC" Text="*" />
    <asp:RegularExpressionValidator ID="revCMUQuantity" runat="server" ControlToValidate="txtCantidadUMT" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblCantidadUMP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityUMP %>" /> <asp:TextBox ID="txtCantidadUMP" runat="server" />
    <asp:RequiredFieldValidator ID="reqCantUMP" runat="server" ControlToValidate="txtCantidadUMP" Text="*" />
    <asp:RegularExpressionValidator ID="revPMUQuantity" runat="server" ControlToValidate="txtCantidadUMT" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblFraccion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Fraction %>" /> <asp:TextBox ID="txtFraccion" runat="server" AutoPostBack="true" OnTextChanged="txtFraccion_TextChanged" />
    <asp:RequiredFieldValidator ID="reqFraccion" runat="server" ControlToValidate="txtFraccion" Text="*" />
    <asp:RegularExpressionValidator ID="RegExFraccion" runat="server" ControlToValidate="txtFraccion" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPrecioUnitario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitPrice %>" /> <asp:TextBox ID="txtPrecioUnitario" runat="server" />
    <asp:RequiredFieldValidator ID="reqPrecioUni" runat="server" ControlToValidate="txtPrecioUnitario" Text="*" />
    <asp:RegularExpressionValidator ID="revUnitaryPrice" runat="server" ControlToValidate="txtPrecioUnitario" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblUMC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UMC %>" /> <asp:DropDownList ID="ddlUMC" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUMC_SelectedIndexChanged" />
    <asp:HiddenField ID="hdnUMC" runat="server" Value="-1" />
    <asp:RequiredFieldValidator ID="reqUMC" runat="server" ControlToValidate="ddlUMC" Text="*" />
    <asp:Label ID="lblUMP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UMP %>" /> <asp:DropDownList ID="ddlUMP" runat="server" />
    <asp:HiddenField ID="hdnUMP" runat="server" />
    <asp:RequiredFieldValidator ID="redUMP" runat="server" ControlToValidate="ddlUMP" Text="*" />
    <asp:Label ID="lblUMO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UMO %>" /> <asp:DropDownList ID="ddlUMO" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUMO_SelectedIndexChanged" />
    <asp:HiddenField ID="hdnUMO" runat="server" />
    <asp:RequiredFieldValidator ID="reqUMO" runat="server" ControlToValidate="ddlUMO" Text="*" />
    <asp:Label ID="lblCantidadUMT" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityUMT %>" /> <asp:TextBox ID="txtCantidadUMT" runat="server" />
    <asp:RequiredFieldValidator ID="reqCantidadUMT" runat="server" ControlToValidate="txtCantidadUMT" Text="*" />
    <asp:RegularExpressionValidator ID="regCantidadUMT" runat="server" ControlToValidate="txtCantidadUMT" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblItem" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Item %>" /> <asp:TextBox ID="txtItem" runat="server" />
    <asp:RegularExpressionValidator ID="RegExItem" runat="server" ControlToValidate="txtItem" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPaisOrigen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginCountry %>" /> <asp:DropDownList ID="ddlPaisOrigen" runat="server" />
    <asp:HiddenField ID="hdnPO" runat="server" />
    <asp:RequiredFieldValidator ID="reqPais" runat="server" ControlToValidate="ddlPaisOrigen" Text="*" />
    <asp:Label ID="lblMarca" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Brand %>" /> <asp:TextBox ID="txtMarca" runat="server" />
    <asp:Label ID="lblNumeroReferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReferenceNumber %>" /> <asp:TextBox ID="txtNumeroReferencia" runat="server" />
    <asp:Label ID="lblSubModelo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Submodel %>" /> <asp:TextBox ID="txtSubModelo" runat="server" />
    <asp:Label ID="lblModelo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <asp:TextBox ID="txtModelo" runat="server" />
    <asp:Label ID="lblPeso" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Weight %>" /> <asp:TextBox ID="txtPeso" runat="server" />
    <asp:Label ID="lblPaquetes" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Packages %>" /> <asp:TextBox ID="txtPaquetes" runat="server" />
    <asp:RegularExpressionValidator ID="RegExPaquetes" runat="server" ControlToValidate="txtPaquetes" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblEmpaque" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackageType %>" /> <asp:DropDownList ID="ddlEmpaque" runat="server" />
    <asp:HiddenField ID="hdnEmpaque" runat="server" />
    <asp:Label ID="lblPesoNeto" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NetWeight %>" /> <asp:TextBox ID="txtPesoNeto" runat="server" />
    <asp:RegularExpressionValidator ID="RegExPesoNeto" runat="server" ControlToValidate="txtPesoNeto" ValidationExpression=".*" Text="*" />
    <asp:Label ID="Label2" runat="server" />
    <table id="tblServices" runat="server"><tr><td></td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanelTxtSeries" runat="server"><ContentTemplate>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumbers %>" /> <asp:TextBox ID="txtNumerosSerie" runat="server" />
    <asp:Button ID="ButtonAddSerie" Text="<%$ Resources:SupplyTrack, AddSerialNumber %>" runat="server" OnClick="ButtonAddSerie_Click" CausesValidation="false" />
    <asp:Button ID="ButtonDeleteAllSerie" Text="<%$ Resources:SupplyTrack, DeleteAllSerialNumbers %>" runat="server" OnClick="ButtonDeleteAllSerie_Click" CausesValidation="false" />
    <asp:Label ID="Label1" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePaneGrdSerialNumbers" runat="server"><ContentTemplate>
    <asp:GridView ID="grdSerialNumbers" runat="server" AutoGenerateColumns="false" OnRowCommand="grdSerialNumbers_OnRowCommand" OnPageIndexChanging="grdSerialNumbers_OnPageIndexChanging">
        <Columns>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdSerialNumber" runat="server" Text='<%# Eval("IdSerialNumber") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="SerialNumber" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TagNumber %>"><ItemTemplate><asp:TextBox ID="txtTagNumber" runat="server" Text='<%# Eval("TagNumber") %>' /></ItemTemplate></asp:TemplateField>
            <asp:ButtonField CommandName="Borrar" Text="<%$ Resources:SupplyTrack, Delete %>" HeaderText="<%$ Resources:SupplyTrack, Delete %>" CausesValidation="false" />
        </Columns>
    </asp:GridView>
    <asp:HiddenField ID="hdnCurrentSerialNumbersLst" runat="server" />
    <asp:HiddenField ID="hdnDeletedOriginalSerialNumbersLst" runat="server" />
    <table><tr id="tasaLbl" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValueAddedRate %>" /> <asp:RadioButtonList ID="rblTasaVA" runat="server"><asp:ListItem Value="tasa" Text="<%$ Resources:SupplyTrack, TaxRate %>" /><asp:ListItem Value="valor" Text="<%$ Resources:SupplyTrack, Value %>" /></asp:RadioButtonList>
    <asp:Label ID="lblImpuestos" runat="server" />
    <asp:Label ID="lblAccesorios" runat="server" />
    <table><tr id="tasaTxt" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValueAddedRate %>" /> <asp:TextBox ID="txtTasaVA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Taxes %>" /> <asp:TextBox ID="txtImpuestos" runat="server" />
    <asp:RegularExpressionValidator ID="RegExImpuestos" runat="server" ControlToValidate="txtImpuestos" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Accessories %>" /> <asp:TextBox ID="txtAccesorios" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="botonesGuardado" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <input type="button" id="btnSave" value="<%$ Resources:SupplyTrack, Save %>" runat="server" CausesValidation="false" onclick="if (typeof(Page_ClientValidate) == 'function') { if (!Page_ClientValidate()) return false; }" OnServerClick="btnSave_Click" />
    <input type="button" id="btnSaveClose" value="<%$ Resources:SupplyTrack, SaveAndClose %>" runat="server" CausesValidation="false" onclick="if (typeof(Page_ClientValidate) == 'function') { if (!Page_ClientValidate()) return false; }" OnServerClick="btnSaveClose_OnClick" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="gridDet" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeleteAll %>" /> <asp:CheckBox ID="chkDeleteAll" runat="server" />
    <obougrid:Grid ID="grdInvoiceDetails" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdInvoiceDetails_OnRowDataBound" OnDataBound="grdInvoiceDetails_OnDataBound">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdDetalleFactura"><TemplateSettings TemplateId="IdDetalleFacturaMultiDelete" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField=""><TemplateSettings TemplateId="tplHzmt" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Exception %>" DataField="IdDetalleFactura"><TemplateSettings TemplateId="tpExcept" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Item %>" DataField="Item"><TemplateSettings TemplateId="tpItem" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" DataField="NumeroOrden"><TemplateSettings TemplateId="tplNumeroOrden" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Fraction %>" DataField="Fraccion"><TemplateSettings TemplateId="tplFraccion" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, USFraction %>" DataField=""><TemplateSettings TemplateId="tplUSFraccion" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, QuantityUMT %>" DataField="CantidadUMT"><TemplateSettings TemplateId="tplCantidadUMT" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, UMT %>" DataField="UMT"></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" DataField="NumeroParteCompania"><TemplateSettings TemplateId="tplNumeroParte" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Description %>" DataField="Descripcion"><TemplateSettings TemplateId="tplDesc" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, DescriptionEnglish %>" DataField="DescripcionEN"><TemplateSettings TemplateId="tplDescEn" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, TotalWeight %>" DataField="TotalWeight"><TemplateSettings TemplateId="tplTotalW" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" DataField="NetWeight"><TemplateSettings TemplateId="tplNetWeight" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" DataField="CantidadUMC"><TemplateSettings TemplateId="tplCantUMC" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, UMC %>" DataField="UMC"></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Tax %>" DataField="Impuesto"><TemplateSettings TemplateId="tplImpuesto" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" DataField="PrecioUnitario"><TemplateSettings TemplateId="tplPrecioUnitario" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Amount %>" DataField="Importe"><TemplateSettings TemplateId="tplImporte" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, UnitAddedValue %>" DataField="ValorAgregadoUnitario"><TemplateSettings TemplateId="tplVA" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Total %>" DataField="Total"><TemplateSettings TemplateId="tplTotal" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Edit %>" DataField="IdDetalleFactura"><TemplateSettings TemplateId="EditMode" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Select %>" DataField="IdDetalleFactura"><TemplateSettings TemplateId="tplChkDetail" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="IdUMT"><TemplateSettings TemplateId="tplUMT" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="IdParte"><TemplateSettings TemplateId="tplIdPart" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="IdUMC"><TemplateSettings TemplateId="tplUMC" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField=""><TemplateSettings TemplateId="tplPartSupp" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="CantidadUMP"><TemplateSettings TemplateId="tplCantidadUMP" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="IdUMP"><TemplateSettings TemplateId="tplIdUMP" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="IdCountryOfOrigin"><TemplateSettings TemplateId="tplIdCOO" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="ReferenceNumber"><TemplateSettings TemplateId="tplRefNumb" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="Brand"><TemplateSettings TemplateId="tplBrand" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="Model"><TemplateSettings TemplateId="tplModel" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="SubModel"><TemplateSettings TemplateId="tplSubModel" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="Bulks"><TemplateSettings TemplateId="tplBulks" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="IdPackageType"><TemplateSettings TemplateId="tplPackage" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="accesorios"><TemplateSettings TemplateId="tplAccesories" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Vehicle %>" DataField="Vehiculo"></obougrid:Column>
        <obougrid:Column Visible="false" DataField="ValorAgregadoUnitario"><TemplateSettings TemplateId="tplRate" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="IdDetalleFacturaMultiDelete" runat="server"><Template><asp:HiddenField ID="hdfIdDetalleFacturaMultiDeleteMode" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplHzmt" runat="server"><Template><asp:HiddenField ID="hdnHazmatDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tpExcept" runat="server"><Template><asp:Button ID="btnExceptionDetail" Text="<%$ Resources:SupplyTrack, ExceptionDetail %>" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tpItem" runat="server"><Template><asp:HiddenField ID="hdnItemDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplNumeroOrden" runat="server"><Template><input type="button" id="lknOrdenCompra" runat="server" value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplFraccion" runat="server"><Template><asp:HiddenField ID="hdnFraccDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplUSFraccion" runat="server"><Template><asp:HiddenField ID="hdnUSFraccDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplCantidadUMT" runat="server"><Template><asp:HiddenField ID="hdnCantidadUMT" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplNumeroParte" runat="server"><Template><asp:HiddenField ID="hdnNumPartDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplDesc" runat="server"><Template><asp:HiddenField ID="hdnDescDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplDescEn" runat="server"><Template><asp:HiddenField ID="hdnDescEnDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplTotalW" runat="server"><Template><asp:HiddenField ID="hdnTotalWDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplNetWeight" runat="server"><Template><asp:HiddenField ID="hdnNetWDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplCantUMC" runat="server"><Template><asp:HiddenField ID="hdnCantUMCDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplImpuesto" runat="server"><Template><asp:HiddenField ID="hdnImpDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplPrecioUnitario" runat="server"><Template><asp:HiddenField ID="hdnPrecUnDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplImporte" runat="server"><Template><asp:HiddenField ID="hdnImporteDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplVA" runat="server"><Template><asp:HiddenField ID="hdnValorAgrDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplTotal" runat="server"><Template><asp:HiddenField ID="hdnTotalDet" runat="server" Value='<%# Container.Value %>' /><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditMode" runat="server"><Template><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CausesValidation="false" CommandArgument='<%# Container.DataItemIndex %>' OnCommand="btnEdit_Click" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplChkDetail" runat="server"><Template><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="chkMultiDelete" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplUMT" runat="server"><Template><asp:HiddenField ID="hdnUMTDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplIdPart" runat="server"><Template><asp:HiddenField ID="hdnIdPartDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplUMC" runat="server"><Template><asp:HiddenField ID="hdnIdUMCDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplPartSupp" runat="server"><Template><asp:HiddenField ID="hdnPartSuppDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplCantidadUMP" runat="server"><Template><asp:HiddenField ID="hdnCantUMPDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplIdUMP" runat="server"><Template><asp:HiddenField ID="hdnIdUMPDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplIdCOO" runat="server"><Template><asp:HiddenField ID="hdnIdCOODet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplRefNumb" runat="server"><Template><asp:HiddenField ID="hdnRefNumDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplBrand" runat="server"><Template><asp:HiddenField ID="hdnBrandDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplModel" runat="server"><Template><asp:HiddenField ID="hdnModelDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplSubModel" runat="server"><Template><asp:HiddenField ID="hdnSubModelDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplBulks" runat="server"><Template><asp:HiddenField ID="hdnBulksDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplPackage" runat="server"><Template><asp:HiddenField ID="hdnPackDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplAccesories" runat="server"><Template><asp:HiddenField ID="hdnAccDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplRate" runat="server"><Template><asp:HiddenField ID="hdnRateDet" runat="server" Value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    </ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnAddItem" value="<%$ Resources:SupplyTrack, AddItem %>" runat="server" CausesValidation="false" OnServerClick="btnAddItem_Click" />
    <input type="button" id="btnDeleteItemSelected" value="<%$ Resources:SupplyTrack, DeleteSelectedItems %>" runat="server" CausesValidation="false" OnServerClick="btnDeleteItemSelected_Click" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
<script type="text/javascript">
function openOrden(url) { stOpenWindow(url, 900, 600); }
// the part box offers the company's parts (models too on a sale) as one types; the one picked is the line's part (its description
// replaces the one the box held), its unit
// picked the one its supplier's part is kept with (after each partial postback too: pageLoad)
function pageLoad() {
    $('#<%= txtParteModelo.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSGetPartModelAutocomplete %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term, compra: '<%= Request.QueryString["Compra"] == "1" ? "1" : "0" %>' }),
                success: function (data) { response($.map(data.d, function (p) { return { label: p.Value + ' - ' + (p.sID || ''), value: p.Value, p: p }; })); }
            });
        },
        select: function (event, ui) {
            $('#<%= hdnIdPartModel.ClientID %>').val(ui.item.p.ID); $('#<%= hdnNumeroParteModelo.ClientID %>').val(ui.item.p.Value);
            $('#<%= txtDescParteEs.ClientID %>').val(ui.item.p.sID || '');
            // the invoice supplier's own part of the part picked, if it keeps one (else -1: Save adds it to the supplier)
            var part = ui.item.p;
            $('#<%= hdnIdParteXProveedor.ClientID %>').val('-1'); $('#<%= txtParteProveedor.ClientID %>, #<%= hdnParteProveedor.ClientID %>').val('');
            $.ajax({ url: '<%= URLWSGetPartModelSupplierAutocomplete %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: part.Value, idProveedor: '<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["IdProveedor"] ?? "") %>', compra: '<%= Request.QueryString["Compra"] == "1" ? "1" : "0" %>' }),
                success: function (data) {
                    var s = $.grep(data.d, function (x) { return x.IdParte == part.ID; })[0];
                    if (s) { $('#<%= hdnIdParteXProveedor.ClientID %>').val(s.ID); $('#<%= txtParteProveedor.ClientID %>, #<%= hdnParteProveedor.ClientID %>').val(s.Value); }
                }
            });
        }
    });
    $('#<%= ddlUMC.ClientID %>').on('change', function () { $('#<%= hdnUMC.ClientID %>').val(this.value); });
}
function ShowModalProgress() { document.getElementById('<%= ModalProgress1.ClientID %>_pnlPopup').style.display = ''; }
function HideModalProgress() { document.getElementById('<%= ModalProgress1.ClientID %>_pnlPopup').style.display = 'none'; }
</script>
</asp:Content>
