<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.EstructuraCostos" %>
<%-- EstructuraCostos (module 19), at the path CostosHistoricos (Forms/) opens it by: a copy of Formas/EstructuraCostos.aspx. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:DataGrid ID="grdEstructuraCostos" runat="server" AutoGenerateColumns="false" DataKeyField="IdEstructuraCostos" OnSelectedIndexChanged="grdEstructuraCostos_SelectedIndexChanged">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
            <asp:BoundColumn Visible="false" DataField="IdConcepto" />
            <asp:BoundColumn DataField="Concepto" HeaderText="<%$ Resources:SupplyTrack, Concept %>" />
            <asp:BoundColumn DataField="ValorMateriales" HeaderText="<%$ Resources:SupplyTrack, MaterialsValue %>" DataFormatString="{0:0.00000}" />
            <asp:BoundColumn DataField="ValorAgregado" HeaderText="<%$ Resources:SupplyTrack, ValueAdded %>" DataFormatString="{0:0.00000}" />
            <asp:BoundColumn DataField="ValorModelo" DataFormatString="{0:0.00000}" />
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNuevo_Click" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:DropDownList ID="cboTipo" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboTipo_SelectedIndexChanged" />
    <asp:CompareValidator ID="compTipo" runat="server" ControlToValidate="cboTipo" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Concept %>" /> <asp:DropDownList ID="cboConcepto" runat="server" />
    <asp:CompareValidator ID="compConcepto" runat="server" ControlToValidate="cboConcepto" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Amount %>" /> <asp:TextBox ID="txtImporte" runat="server" />
    <asp:RequiredFieldValidator ID="reqImporte" runat="server" ControlToValidate="txtImporte" Text="*" />
    <asp:CompareValidator ID="compImporte" runat="server" ControlToValidate="txtImporte" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClick="btnEliminar_Click" />
    <table id="tblEncabezado" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblNumeroParte" runat="server" />
    <asp:Label ID="lblVigencia" runat="server" />
    <asp:Label ID="lblValorModelo" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
