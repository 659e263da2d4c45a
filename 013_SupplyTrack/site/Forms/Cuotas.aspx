<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.Cuotas" %>
<%-- Cuotas (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" OnLoad="UpdatePanel1_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <select id="cboPais" runat="server"></select>
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="cboPais" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Clave %>" /> <asp:TextBox ID="txtClave" runat="server" />
    <asp:RequiredFieldValidator ID="reqClave" runat="server" ControlToValidate="txtClave" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsCode %>" /> <asp:TextBox ID="txtCodigoAduana" runat="server" />
    <asp:RequiredFieldValidator ID="reqCodigoAduana" runat="server" ControlToValidate="txtCodigoAduana" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumericCode %>" /> <asp:TextBox ID="txtCodigoNumerico" runat="server" />
    <asp:RequiredFieldValidator ID="reqCodigoNumerico" runat="server" ControlToValidate="txtCodigoNumerico" />
    <asp:CompareValidator ID="compCodigoNumerico" runat="server" ControlToValidate="txtCodigoNumerico" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Level %>" /> <asp:CheckBoxList ID="chklNivel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ControlToValidate="txtDescription" />
    <asp:Label ID="lblVariablesAplicacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ApplicationType %>" /> <asp:DropDownList ID="cboTipoAplicacion" runat="server"><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, Percentage %>" /><asp:ListItem Value="E" Text="<%$ Resources:SupplyTrack, Specific %>" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Application %>" /> <asp:TextBox ID="txtAplicacion" runat="server" />
    <asp:RequiredFieldValidator ID="reqAplicacion" runat="server" ControlToValidate="txtAplicacion" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <select id="cboMoneda" runat="server"></select>
    <asp:CompareValidator ID="compMoneda" runat="server" ControlToValidate="cboMoneda" Operator="DataTypeCheck" Type="String" />
    <asp:CompareValidator ID="compAplicacion" runat="server" ControlToValidate="cboTipoAplicacion" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeOperation %>" /> <asp:DropDownList ID="cboTipoOperacion" runat="server" />
    <asp:CompareValidator ID="compTipoOperacion" runat="server" ControlToValidate="cboTipoOperacion" Operator="DataTypeCheck" Type="String" />
    <asp:Label ID="lblVariablesOperacion" runat="server" />
    <input type="button" id="btnPerfilAduanero" value="<%$ Resources:SupplyTrack, CustomsProfile %>" runat="server" />
    <input type="button" id="btnBaseCalculo" value="<%$ Resources:SupplyTrack, CalculationBase %>" runat="server" />
    <input type="button" id="btnTipoTransporte" value="<%$ Resources:SupplyTrack, TypeTransport %>" runat="server" />
    <input type="button" id="btnTratado" value="Tratado" runat="server" />
    <input type="button" id="btnHTS" value="HTS" runat="server" />
    <input type="button" id="btnZonaAduanera" value="Zona aduanera" runat="server" />
    <input type="button" id="btnAnexo" value="<%$ Resources:SupplyTrack, Annex %>" runat="server" />
    <input type="button" id="btnMaxMin" value="<%$ Resources:SupplyTrack, MaxMin %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <input type="hidden" id="txtIdCuota" runat="server" />
    <asp:Label ID="lblResultado" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdCuotas" runat="server" OnSelectedIndexChanged="grdCuotas_SelectedIndexChanged" OnItemCreated="grdCuotas_ItemCreated" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, QuotaId %>" DataField="IdCuota" />
            <asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, CustomsCode %>" DataField="CodigoAduana" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, NumericCode %>" DataField="CodigoNumerico" />
            <asp:BoundColumn DataField="Nivel" HeaderText="<%$ Resources:SupplyTrack, Level %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, ApplicationType %>" DataField="TipoAplicacion" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Application %>" DataField="Aplicacion" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Currency %>" DataField="IdMoneda" />
            <asp:BoundColumn Visible="false" DataField="TipoOperacion" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Country %>" DataField="IdPais" />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, ApplicationType %>"><ItemTemplate><%# cboTipoAplicacion.Items.FindByValue(Convert.ToString(Eval("TipoAplicacion"))) %></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>"><ItemTemplate><%# cboTipoOperacion.Items.FindByValue(Convert.ToString(Eval("TipoOperacion"))) %></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
