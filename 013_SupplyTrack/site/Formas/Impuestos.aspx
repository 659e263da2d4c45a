<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.Impuestos" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Impuestos (module 20): customs catalogue page --%>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnCerrar" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaxRate %>" /> <asp:TextBox ID="txtTasa" runat="server" />
    <asp:RequiredFieldValidator ID="reqTasa" runat="server" ControlToValidate="txtTasa" Text="*" />
    <asp:CompareValidator ID="compRate" runat="server" ControlToValidate="txtNombre" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Rounding %>" /> <asp:CheckBox ID="chkRedondeo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtNombre" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombre" runat="server" ControlToValidate="txtNombre" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaxOverTax %>" /> <asp:CheckBox ID="chkImpuestoSobreImpuesto" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <dramcale:Calendar ID="cldInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="reqFechaInicial" runat="server" ControlToValidate="txtFechaInicial" Text="*" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlToValidate="txtFechaInicial" ControlExtender="meeInitialDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:HiddenField ID="hiddenIdTax" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
    <dramcale:Calendar ID="cldFinalDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeFinalDate" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Label ID="lblMensajes" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdImpuestos" runat="server" OnSelectedIndexChanged="grdImpuestos_SelectedIndexChanged" OnPageIndexChanged="grdImpuestos_PageIndexChanged" OnItemDataBound="grdImpuestos_ItemDataBound" OnItemCreated="grdImpuestos_ItemCreated" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdTax" />
            <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Rate" HeaderText="<%$ Resources:SupplyTrack, Rate %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Rounding %>" DataField="Rounding" />
            <asp:BoundColumn DataField="InitialEffectiveDate" />
            <asp:BoundColumn DataField="FinalEffectiveDate" />
            <asp:BoundColumn DataField="TaxOverTax" HeaderText="<%$ Resources:SupplyTrack, TaxOverTax %>" />
            <asp:BoundColumn DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="custError" runat="server" Text="*" />
    <asp:CustomValidator ID="cusError" runat="server" />
</form>
</body>
</html>
