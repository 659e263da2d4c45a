<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_PendingSerialNumbers" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="smButtons" runat="server" />
    <div id="divPendingSerialNumbers" runat="server"></div>
    <asp:HiddenField ID="hdnPendingSerialNumbers" runat="server" />
    <asp:GridView ID="grdPendingSerialNumbers" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" /></Columns></asp:GridView>
    <div id="divEditSerialNumbers" runat="server"></div>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:HiddenField ID="hdnIdInvoice" runat="server" />
    <asp:HiddenField ID="hdnIdLocationSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdLocationCustomer" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdCustomer" runat="server" />
    <asp:HiddenField ID="hdnIdInvoiceDetail" runat="server" />
    <asp:HiddenField ID="hdnIdFraction" runat="server" />
    <asp:HiddenField ID="hdnAuto" runat="server" />
    <asp:HiddenField ID="hdnSerialNumberRequired" runat="server" />
    <asp:TextBox ID="txtItem" runat="server" />
    <asp:RegularExpressionValidator ID="revItem" runat="server" ControlToValidate="txtItem" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <asp:TextBox ID="txtPartModel" runat="server" />
    <asp:HiddenField ID="hdnIdPartModel" runat="server" />
    <asp:Label ID="lblPartModelDescription" runat="server" />
    <asp:HiddenField ID="hdnPartModelDescription" runat="server" />
    <asp:Label ID="lblCMU" runat="server" />
    <asp:HiddenField ID="hdnIdCMU" runat="server" />
    <asp:TextBox ID="txtCMUQuantity" runat="server" />
    <asp:RegularExpressionValidator ID="revCMUQuantity" runat="server" ControlToValidate="txtCMUQuantity" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPMU" runat="server" />
    <asp:HiddenField ID="hdnIdPMU" runat="server" />
    <asp:TextBox ID="txtPMUQuantity" runat="server" />
    <asp:RegularExpressionValidator ID="revPMUQuantity" runat="server" ControlToValidate="txtPMUQuantity" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitaryPrice %>" /> <asp:TextBox ID="txtUnitaryPrice" runat="server" />
    <asp:RegularExpressionValidator ID="revUnitaryPrice" runat="server" ControlToValidate="txtUnitaryPrice" ValidationExpression=".*" Text="*" />
    PIN <asp:TextBox ID="txtPIN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Title %>" /> <asp:TextBox ID="txtTitle" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:DropDownList ID="ddlState" runat="server" DataTextField="Name" DataValueField="IdCatalog" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="TxtSeries" runat="server" />
    <asp:Button ID="ButtonAddSerie" Text="<%$ Resources:SupplyTrack, AddSerialNumber %>" runat="server" OnClick="ButtonAddSerie_Click" CausesValidation="false" />
    <asp:Button ID="ButtonDeleteAllSerie" Text="<%$ Resources:SupplyTrack, DeleteAllSerialNumbers %>" runat="server" OnClick="ButtonDeleteAllSerie_Click" CausesValidation="false" />
    <asp:Label ID="Label1" runat="server" />
    <obougrid:Grid ID="grdSerialNumbers" runat="server" AutoGenerateColumns="false" OnDeleteCommand="grdSerialNumbers_delete">
      <Columns>
        <obougrid:Column DataField="IdSerialNumber" Visible="false" />
        <obougrid:Column DataField="SerialNumber" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" />
        <obougrid:Column DataField="TagNumber" HeaderText="<%$ Resources:SupplyTrack, NumeroTAG %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="Delete" runat="server" />
    <obougrid:GridTemplate ID="addSerialNumbersTemplate" runat="server" />
    <obougrid:GridTemplate ID="saveSerialNumbersTemplate" runat="server" />
    <asp:HiddenField ID="hdnCurrentSerialNumbersLst" runat="server" />
    <asp:HiddenField ID="hdnNewSerialNumbersLst" runat="server" />
    <asp:HiddenField ID="hdnDeletedOriginalSerialNumbersLst" runat="server" />
    <asp:Button ID="btnUpdate" runat="server" OnClick="btnUpdate_Click" />
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnValidatePartServer" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidatePartOnServer %>" runat="server" OnClick="btnValidatePartServer_Click" />
    <asp:Button ID="btnValidateModelServer" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateModelOnServer %>" runat="server" OnClick="btnValidateModelServer_Click" />
<script type="text/javascript">
function ValidatePart(idPart) {
    stPageMethod('validatePart', { txtPartModel: stControl('txtPartModel').value, idPart: idPart === undefined ? -1 : idPart, idSupplier: stControl('hdnIdSupplier').value || -1 },
        function (part) { stShowItem(part, 'NumeroParteCompania', 'DescParte'); if (part) stControl('lblPartModelDescription').innerHTML = part.DescParte || ''; });
}
function ValidateModel(idModel) {
    stPageMethod('validateModel', { txtPartModel: stControl('txtPartModel').value, idModel: idModel === undefined ? -1 : idModel, idCustomer: stControl('hdnIdCustomer').value || -1 },
        function (model) { stShowItem(model, 'NumeroParteCompania', 'DescParte'); if (model) stControl('lblPartModelDescription').innerHTML = model.DescParte || ''; });
}
</script>
</asp:Content>
