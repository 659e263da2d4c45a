<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.Incrementables" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Incrementables (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<%-- A popup of its own (no master page): its code finds its update panel on the page (Page.FindControl("udpPage")). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<script src="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/WEB/Resources/Scripts/SupplyTrack.js") %>" type="text/javascript"></script>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" Visible="false" />
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:Label ID="lblEjecutivo" runat="server" />
    <asp:Label ID="lblUser" runat="server" />
    <asp:Label ID="lblUserName" runat="server" />
    <asp:Label ID="lblViewLogin" runat="server" />
    <asp:Label ID="lblGuardado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ViewLogin %>" /> <asp:DropDownList ID="ddlViewLogin" runat="server" />
    <asp:UpdatePanel ID="udpPage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNew_Click" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" CausesValidation="false" OnClick="btnClearFields_Click" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Incremental %>" /> <asp:DropDownList ID="cboIncrementable" runat="server" />
    <asp:CompareValidator ID="compIncrementable" runat="server" ControlToValidate="cboIncrementable" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InsuranceNumber %>" /> <asp:TextBox ID="txtInsuranceNumber" runat="server" />
    <asp:Button ID="btnInsuranceValidation" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:Label ID="lblInsuranceDescription" runat="server" />
    <asp:Label ID="lblInsuranceSupplier" runat="server" />
    <asp:Label ID="lblInsuranceType" runat="server" />
    <asp:HiddenField ID="hdnIdIsurance" runat="server" Value="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bill %>" /> <asp:TextBox ID="txtFactura" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtFecha" runat="server" />
    <dramcale:Calendar ID="CalendarFecOrdenIni" runat="server" DatePickerMode="true" TextBoxId="txtFecha" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:RequiredFieldValidator ID="reqFecha" runat="server" ControlToValidate="txtFecha" Text="*" />
    <asp:CompareValidator ID="compFecha" runat="server" ControlToValidate="txtFecha" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFecha" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtFecha" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Amount %>" /> <asp:TextBox ID="txtImporte" runat="server" />
    <asp:RequiredFieldValidator ID="reqImporte" runat="server" ControlToValidate="txtImporte" Text="*" />
    <asp:CompareValidator ID="compImporte" runat="server" ControlToValidate="txtImporte" Operator="DataTypeCheck" Type="Currency" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="cboMoneda" runat="server" />
    <asp:CompareValidator ID="compMoneda" runat="server" ControlToValidate="cboMoneda" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyFactor %>" /> <asp:TextBox ID="txtFactorMoneda" runat="server" />
    <asp:RequiredFieldValidator ID="reqFactorMoneda" runat="server" ControlToValidate="txtFactorMoneda" Text="*" />
    <asp:CompareValidator ID="compFactorMoneda" runat="server" ControlToValidate="txtFactorMoneda" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:Label ID="lblImporteUSD" runat="server" />
    <asp:Label ID="lblImporteMN" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClick="btnEliminar_Click" />
    <asp:Button ID="btnRegresar" Text="<%$ Resources:SupplyTrack, Back %>" runat="server" OnClick="btnRegresar_Click" />
    <asp:Button ID="btnImagen" Text="<%$ Resources:SupplyTrack, Image %>" runat="server" OnClick="btnImagen_Click" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdIncrementables" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyField="Id" OnSelectedIndexChanged="grdIncrementables_SelectedIndexChanged">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Incrementable" HeaderText="<%$ Resources:SupplyTrack, Incremental %>" />
            <asp:BoundColumn DataField="NombreIncrementable" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Factura" HeaderText="<%$ Resources:SupplyTrack, Bill %>" />
            <asp:BoundColumn DataField="Fecha" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <asp:BoundColumn Visible="false" DataField="IdMoneda" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundColumn DataField="Importe" HeaderText="<%$ Resources:SupplyTrack, Amount %>" />
            <asp:BoundColumn DataField="FactorMoneda" HeaderText="<%$ Resources:SupplyTrack, CurrencyFactor %>" />
            <asp:BoundColumn DataField="ImporteUSD" HeaderText="<%$ Resources:SupplyTrack, AmountUSD %>" />
            <asp:BoundColumn DataField="ImporteMN" />
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdInsurance" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblModifiedWarning" runat="server" />
<script type="text/javascript">
function IncrementalChange(combo) {
    var ids = ['txtInsuranceNumber', 'btnInsuranceValidation', 'lblInsuranceDescription', 'lblInsuranceSupplier', 'lblInsuranceType'];
    for (var i = 0; i < ids.length; i++) if (stControl(ids[i])) stControl(ids[i]).style.display = combo.value == 'S' ? '' : 'none';
}
</script>
</form>
</body>
</html>
