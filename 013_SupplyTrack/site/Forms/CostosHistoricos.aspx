<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.CostosHistoricos" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- CostosHistoricos (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblPartePlanta" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNuevo_Click" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblTipoEntidad" runat="server" />
    <asp:DropDownList ID="cmbProveedores" runat="server" />
    <asp:CompareValidator ID="compEntidad" runat="server" ControlToValidate="cmbProveedores" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currencies %>" /> <asp:DropDownList ID="cmbMonedas" runat="server" />
    <asp:CompareValidator ID="compMoneda" runat="server" ControlToValidate="cmbMonedas" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StandardCost %>" /> <asp:TextBox ID="txtCostoEstandar" runat="server" />
    <asp:RequiredFieldValidator ID="recCostoEstandar" runat="server" ControlToValidate="txtCostoEstandar" Text="*" />
    <asp:CompareValidator ID="compCostoEstandar" runat="server" ControlToValidate="txtCostoEstandar" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidFrom %>" /> <asp:TextBox ID="txtVigenciaIni" runat="server" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtVigenciaIni" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calVigenciaIni" runat="server" DatePickerMode="true" TextBoxId="txtVigenciaIni" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:RequiredFieldValidator ID="reqVigenciaIni" runat="server" ControlToValidate="txtVigenciaIni" Text="*" />
    <asp:CompareValidator ID="compVigenciaInicial" runat="server" ControlToValidate="txtVigenciaIni" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlExtender="meeDate" ControlToValidate="txtVigenciaIni" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidTo %>" /> <asp:TextBox ID="txtVigenciaFin" runat="server" />
    <ajax:MaskedEditExtender ID="meeFin" runat="server" TargetControlID="txtVigenciaFin" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calVigenciaFin" runat="server" DatePickerMode="true" TextBoxId="txtVigenciaFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="compVigenciaFinal" runat="server" ControlToValidate="txtVigenciaFin" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditValidator ID="mevFin" runat="server" ControlExtender="meeFin" ControlToValidate="txtVigenciaFin" />
    <asp:Label ID="lblPeriodo" runat="server" />
    <asp:ValidationSummary ID="valErrores" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnBuscar_Click" />
    <input type="button" id="btnEstructura" value="Estructura" runat="server" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClick="btnEliminar_Click" />
    <asp:Label ID="lblResultado" runat="server" />
    <table id="tblEncabezado" runat="server"><tr><td></td></tr></table>
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdCostosHistoricos" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdCostosHistoricos_SelectedIndexChanged">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton Text="<%$ Resources:SupplyTrack, Select %>" runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, HistoricalCostId %>" DataField="IdCostoHistorico" />
            <asp:BoundColumn DataField="Entidad" HeaderText="<%$ Resources:SupplyTrack, Entity %>" />
            <asp:BoundColumn DataField="VigenciaIni" />
            <asp:BoundColumn DataField="VigenciaFin" />
            <asp:BoundColumn DataField="Costo" HeaderText="<%$ Resources:SupplyTrack, Cost %>" />
            <asp:BoundColumn DataField="ValorMateriales" HeaderText="<%$ Resources:SupplyTrack, MaterialsValue %>" />
            <asp:BoundColumn DataField="ValorAgregado" HeaderText="<%$ Resources:SupplyTrack, ValueAdded %>" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, EntityId %>" DataField="IdEntidad" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Currency %>" DataField="IdMoneda" />
            <asp:BoundColumn DataField="Diferencia" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <input type="hidden" id="txtIdCostoEstandar" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HistoricalCosts %>" /> <asp:TextBox ID="txtCostoHistoricos" runat="server" />
</asp:Content>
