<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.Carriers" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%-- Carriers (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" CausesValidation="false" OnServerClick="btnCerrar_ServerClick" />
    <asp:UpdatePanel ID="udpData" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCarrier" />
    <input type="hidden" id="txtIdCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportTypes %>" /> <asp:ListBox ID="lstTiposTransportes" runat="server" />
    <asp:Button ID="btnAgregar" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnAgregarT" Text="<%$ Resources:SupplyTrack, AddAll %>" runat="server" OnClick="btnAgregarT_Click" />
    <asp:Button ID="btnQuitar" Text="<%$ Resources:SupplyTrack, Remove %>" runat="server" OnClick="btnQuitar_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportTypes %>" /> <asp:ListBox ID="lstTiposTransporteCarrier" runat="server" />
    IATA <asp:TextBox ID="txtIATA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Countries %>" /> <asp:DropDownList ID="cmbPaises" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Aduana %>" /> <asp:TextBox ID="txtAduana" runat="server" />
    URL <asp:TextBox ID="txtURL" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtAduana" ValidationExpression=".*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Logo %>" /> <asp:TextBox ID="txtLogo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <table><tr><td id="tdLogo" runat="server"></td></tr></table>
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Label ID="lblResultado" runat="server" />
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:DataGrid ID="grdCarriers" runat="server" OnSelectedIndexChanged="grdCarriers_SelectedIndexChanged" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdCatalogo" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="StringVar1" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Logo %>" DataField="StringVar2" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Customs %>" DataField="StringVar3" />
            <asp:BoundColumn />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        </Columns>
    </asp:DataGrid>
    <div id="Div1" runat="server"></div>
    <asp:CustomValidator ID="custError" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
    <table><tr><td id="tdMenu" runat="server"></td></tr></table>
    <input type="file" id="File1" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <div id="Div2" runat="server"></div>
<script type="text/javascript">
function Enviar(idCarrier, control) {
    var target = window.opener && window.opener.document.getElementById(control);
    if (target) target.value = idCarrier;
    window.close();
}
</script>
</asp:Content>
