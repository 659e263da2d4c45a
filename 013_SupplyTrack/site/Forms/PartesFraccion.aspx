<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Forms.PartesFraccion" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%-- PartesFraccion (module 07): the parts by tariff fraction report: the company's parts (by plant or supplier number)
     with their fraction of the export country, its description, unit and duty; a row shows its treaties and PROSEC. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title></title>
<script src="../WEB/Resources/Scripts/SupplyTrack.js" type="text/javascript"></script>
</head>
<body>
<form id="Form1" runat="server">
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td><td id="tdCeldaDer" runat="server"></td></tr></table>
    <div id="Principal" runat="server">
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportCountry %>" /> <asp:DropDownList ID="cmbPaisImpo" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExportCountry %>" /> <asp:DropDownList ID="cmbPaisExpo" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginCountry %>" /> <asp:DropDownList ID="cmbPaisOrigen" runat="server" />
        <asp:CheckBox ID="chkTodasPartes" runat="server" AutoPostBack="true" OnCheckedChanged="chkTodasPartes_CheckedChanged" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Parts %>" /> <asp:RadioButtonList ID="rbPartes" runat="server">
            <asp:ListItem Value="Pr" /><asp:ListItem Value="Pl" Selected="True" />
        </asp:RadioButtonList>
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <asp:TextBox ID="txtNumParte" runat="server" />
        <input type="button" id="btnPartes" value="<%$ Resources:SupplyTrack, Parts %>" runat="server" CausesValidation="false" onserverclick="btnPartes_ServerClick" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Fraction %>" /> <asp:TextBox ID="txtFraccion" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, View %>" /> <asp:DropDownList ID="cmbVer" runat="server">
            <asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" />
        </asp:DropDownList>
        <asp:Button ID="btnAceptar" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnAceptar_Click" />
        <asp:CustomValidator ID="custError" runat="server" />
        <asp:ValidationSummary ID="ValError" runat="server" />
    </div>
    <div id="Consulta" runat="server">
        <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" />
        <asp:Label ID="lblMensajes" runat="server" />
        <div id="EncabezadoGrid" runat="server"></div>
        <asp:DataGrid ID="grdPartesFracciones" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdPartesFracciones_SelectedIndexChanged">
            <Columns>
                <asp:HyperLinkColumn />
                <asp:BoundColumn DataField="Anexo" HeaderText="<%$ Resources:SupplyTrack, Annex %>" />
                <asp:BoundColumn DataField="NumParte" HeaderText="<%$ Resources:SupplyTrack, Part %>" />
                <asp:BoundColumn DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" />
                <asp:BoundColumn DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
                <asp:BoundColumn DataField="UMP" HeaderText="<%$ Resources:SupplyTrack, UMP %>" />
                <asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
                <asp:BoundColumn DataField="DescripcionFraccion" HeaderText="<%$ Resources:SupplyTrack, FractionDescription %>" />
                <asp:BoundColumn DataField="UMT" HeaderText="<%$ Resources:SupplyTrack, UMT %>" />
                <asp:BoundColumn DataField="DefaultDuty" />
                <asp:BoundColumn DataField="CCode" />
                <asp:BoundColumn Visible="false" />
                <asp:BoundColumn Visible="false" />
                <asp:ButtonColumn CommandName="Select" Text="&lt;img border=0 src='../Recursos/Imagenes/scrolldown_active.gif'&gt;" />
                <asp:BoundColumn DataField="Restricciones" />
                <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Part %>" DataField="IdParte" />
            </Columns>
        </asp:DataGrid>
    </div>
</form>
</body>
</html>
