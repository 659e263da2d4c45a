<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddInvoicesToRemesas" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteRemesasWebFormFolder" Src="~/WEB/UserControls/SupplyTrackAutoCompleteRemesasWebFormFolder.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pop_AddInvoicesToRemesas (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnCloseGeneric" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <div id="lblTitulo" runat="server"></div>
    <asp:HiddenField ID="hdnIdPrepedimento" runat="server" />
    <asp:Label ID="lblBusqueda" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchType %>" /> <asp:RadioButtonList ID="rblTipoBusqueda" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblTipoBusqueda_SelectedIndexChanged"><asp:ListItem Value="F" Selected="True" Text="<%$ Resources:SupplyTrack, Invoice %>" /><asp:ListItem Value="T" Text="<%$ Resources:SupplyTrack, Traffic %>" /><asp:ListItem Value="E" Text="<%$ Resources:SupplyTrack, Shipment %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumRemesa %>" /> <uc:SupplyTrackAutoCompleteRemesasWebFormFolder ID="txtRemesasNumber" runat="server" WebServiceType="RemesasNumber" />
    <div id="BuscarPorFactura" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierCustomer %>" /> <asp:TextBox ID="txtSupplierCustomer" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EDocument %>" /> <asp:TextBox ID="txteDocument" runat="server" />
    </div>
    <div id="BuscarPorTrafico" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumeroTrafico %>" /> <asp:TextBox ID="txtNumeroTrafico" runat="server" />
    <input type="hidden" id="txtIdNumeroTrafico" runat="server" />
    <script type="text/javascript">
    $('#<%= txtNumeroTrafico.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSOD %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term, IdPrepedimento: $('#<%= hdnIdPrepedimento.ClientID %>').val() }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
            });
        },
        select: function (event, ui) { $('#<%= txtIdNumeroTrafico.ClientID %>').val(ui.item.id); }
    });
    </script>
    </div>
    <div id="BuscarPorEmbarque" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentNumber %>" /> <asp:TextBox ID="txtNumeroEmbarque" runat="server" />
    <input type="hidden" id="txtIdNumeroEmbarque" runat="server" value="-1" />
    <script type="text/javascript">
    $('#<%= txtNumeroEmbarque.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSGetListEmbarques %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term, tipoOperacion: '<%= hdnIdPrepedimento.Value == "" ? "" : TipoOperacion.ToString() %>' }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
            });
        },
        select: function (event, ui) { $('#<%= txtIdNumeroEmbarque.ClientID %>').val(ui.item.id); }
    });
    </script>
    </div>
    <asp:PlaceHolder ID="phBotones" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClick="btnAddAndClose_Click" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancel_Click" />
    <asp:UpdatePanel ID="IdMEssageError" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:CustomValidator ID="custError" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpDetalle" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="rowSelectedIndex" runat="server" />
    <asp:GridView ID="grdFacturas" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdFacturas_RowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate>
          <asp:HiddenField ID="hdnIdFactura" runat="server" Value='<%# Eval("IdFactura") %>' />
          <asp:LinkButton ID="lblInvoiceNumber" runat="server" Text='<%# Eval("NumeroFactura") %>' />
          <asp:LinkButton ID="lblShipmentNumber" runat="server" Text='<%# Eval("PartialShipmentNumber") %>' />
          <asp:DropDownList ID="ddlRemesaFactura" runat="server" onchange="var r=this.parentNode.querySelectorAll('input[name$=hdnSelectedIdRemesa]');for(var i=0;i&lt;r.length;i++){r[i].value=this.value;}" />
          <asp:GridView ID="grdDetalleFactura" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdDetalleFacturas_RowDataBound"
              OnRowCommand="grdDetalleFacturas_RowCommand" OnRowEditing="grdDetalleFacturas_RowEditing" OnRowCancelingEdit="grdDetalleFacturas_RowCancelingEdit" OnRowUpdating="grdDetalleFacturas_RowUpdating">
            <Columns>
              <asp:TemplateField><ItemTemplate>
                <asp:HiddenField ID="hdnIdFacturaSub" runat="server" Value='<%# Eval("IdFactura") %>' />
                <asp:HiddenField ID="hdnIdDetalleFactura" runat="server" Value='<%# Eval("IdDetalleFactura") %>' />
                <asp:HiddenField ID="hdnIdRemesa" runat="server" Value='<%# Eval("IdRemesa") %>' />
                <asp:HiddenField ID="hdnIdRemesaDetail" runat="server" Value='<%# Eval("IdRemesaDetail") %>' />
                <asp:HiddenField ID="hdnIdPartialShipmentDetail" runat="server" Value='<%# Eval("IdPartialShipmentDetail") %>' />
                <asp:HiddenField ID="hdnIsddlRemesaDetailEnabled" runat="server" />
                <asp:HiddenField ID="hdnIsSubdivided" runat="server" />
                <asp:Label ID="lblIdRemesaDetail" runat="server" Visible="false" Text='<%# Eval("IdRemesaDetail") %>' />
                <asp:Label ID="lblIdParte" runat="server" Visible="false" Text='<%# Eval("IdParte") %>' />
                <asp:DropDownList ID="ddlRemesaDetail" runat="server" onchange="this.nextSibling.value=this.value;" /><asp:HiddenField ID="hdnSelectedIdRemesa" runat="server" />
              </ItemTemplate></asp:TemplateField>
              <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>"><ItemTemplate><asp:Label ID="lblItem" runat="server" Text='<%# Eval("Item") %>' /></ItemTemplate></asp:TemplateField>
              <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>"><ItemTemplate><asp:LinkButton ID="lkbNumeroParteCompania" runat="server" Text='<%# Eval("NumeroParteCompania") %>' /></ItemTemplate></asp:TemplateField>
              <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartDescriptionEng %>"><ItemTemplate><asp:Label ID="lblDescParteIngles" runat="server" Text='<%# Eval("DescParteIngles") %>' /></ItemTemplate></asp:TemplateField>
              <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, QuantityUMP %>"><ItemTemplate><asp:Label ID="lblCantidadUMP" runat="server" Text='<%# Eval("CantidadUMP") %>' /><asp:Label ID="lblPUM" runat="server" Text='<%# Eval("PUM") %>' /></ItemTemplate></asp:TemplateField>
              <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>"><ItemTemplate>
                <asp:Label ID="lblCantidadUMC" runat="server" Text='<%# Eval("CantidadUMC") %>' />
                <asp:TextBox ID="txtCantidadUMCFactura" runat="server" Visible="false" />
                <asp:RequiredFieldValidator ID="rfvCantidadUMCFactura" runat="server" ControlToValidate="txtCantidadUMCFactura" Enabled="false" Text="*" />
                <asp:Label ID="lblUMC" runat="server" Text='<%# Eval("CUM") %>' />
              </ItemTemplate></asp:TemplateField>
              <asp:TemplateField><ItemTemplate>
                <asp:TextBox ID="txtCantidadUMC" runat="server" />
                <asp:RequiredFieldValidator ID="rfvCantidadUMC" runat="server" ControlToValidate="txtCantidadUMC" Enabled="false" Text="*" />
                <asp:RequiredFieldValidator ID="rfv2CantidadUMC" runat="server" ControlToValidate="txtCantidadUMC" Enabled="false" Text="*" />
                UMC <asp:DropDownList ID="ddlUMC" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUMC_SelectedIndexChanged" />
                <asp:RequiredFieldValidator ID="rfvUMC" runat="server" ControlToValidate="ddlUMC" InitialValue="-1" Enabled="false" Text="*" />
                <asp:RequiredFieldValidator ID="rfv2UMC" runat="server" ControlToValidate="ddlUMC" InitialValue="-1" Enabled="false" Text="*" />
                <asp:Button ID="btnException" Text="<%$ Resources:SupplyTrack, Exception %>" runat="server" />
              </ItemTemplate></asp:TemplateField>
              <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Total %>"><ItemTemplate><asp:Label ID="lblTotal" runat="server" Text='<%# Eval("Total") %>' /></ItemTemplate></asp:TemplateField>
              <asp:TemplateField><ItemTemplate>
                <asp:Button ID="btnDeleteRelInvoiceDetailToRemesa" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="DeleteInvoiceDetail" Visible="false" OnClientClick='<%# "document.getElementById(\"" + rowSelectedIndex.ClientID + "\").value=\"" + Eval("IdFactura") + "," + Container.DataItemIndex + "\";" %>' />
                <asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" OnClientClick='<%# "document.getElementById(\"" + rowSelectedIndex.ClientID + "\").value=\"" + Eval("IdFactura") + "," + Container.DataItemIndex + "\";" %>' />
                <asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" Visible='<%# (((GridViewRow)Container).RowState & DataControlRowState.Edit) != 0 %>' OnClientClick='<%# "document.getElementById(\"" + rowSelectedIndex.ClientID + "\").value=\"" + Eval("IdFactura") + "," + Container.DataItemIndex + "\";" %>' />
                <asp:Button ID="btnCancelEdit" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" Visible='<%# (((GridViewRow)Container).RowState & DataControlRowState.Edit) != 0 %>' OnClientClick='<%# "document.getElementById(\"" + rowSelectedIndex.ClientID + "\").value=\"" + Eval("IdFactura") + "," + Container.DataItemIndex + "\";" %>' />
              </ItemTemplate></asp:TemplateField>
            </Columns>
          </asp:GridView>
        </ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <dramwind:Dialog ID="dlgShipments" runat="server">
    <asp:Label ID="Label1" runat="server" />
    <asp:HiddenField ID="hdnShowDlgShipments" runat="server" />
    <asp:GridView ID="grdShipments" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdShipments_SelectedIndexChanged" OnRowDataBound="grdShipments_RowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ShipmentNumber %>"><ItemTemplate><asp:HiddenField ID="IdPartialShipment" runat="server" Value='<%# Eval("IdPartialShipment") %>' />
          <asp:HyperLink ID="ShipmentNumber" runat="server" Text='<%# Eval("IdPartialShipment") %>' /></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" />
      </Columns>
    </asp:GridView>
    </dramwind:Dialog>
    <uc:ModalProgress ID="modal" runat="server" />
<script type="text/javascript">
function WindowCloseWithOutPostBack() { window.close(); }
function WindowClose() { if (window.opener && !window.opener.closed) window.opener.location.reload(); window.close(); }
</script>
</asp:Content>
