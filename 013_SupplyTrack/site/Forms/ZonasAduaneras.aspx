<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.ZonasAduaneras" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="oboulist" Namespace="Obout.ListBox" Assembly="Obout" %>
<%-- ZonasAduaneras (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpPage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" CausesValidation="false" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboPais_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:TextBox ID="txtCodigo" runat="server" />
    <asp:RequiredFieldValidator ID="reqCodigo" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtCodigo" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameSpanish %>" /> <asp:TextBox ID="txtNombre" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombreEs" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtNombre" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameEnglish %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombreEn" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:Label ID="lblEstados" runat="server" />
    <oboulist:ListBox ID="lstEstados" runat="server" />
    <asp:Button ID="btnAgregarEstado" Text="<%$ Resources:SupplyTrack, AddState %>" runat="server" OnClick="btnAgregarEstado_Click" />
    <asp:Button ID="btnAgregarEstados" Text="<%$ Resources:SupplyTrack, AddStates %>" runat="server" OnClick="btnAgregarEstados_Click" />
    <asp:Button ID="btnQuitarEstado" Text="<%$ Resources:SupplyTrack, RemoveState %>" runat="server" OnClick="btnQuitarEstado_Click" />
    <asp:Button ID="btnQuitarEstados" Text="<%$ Resources:SupplyTrack, RemoveStates %>" runat="server" OnClick="btnQuitarEstados_Click" />
    <oboulist:ListBox ID="lstEstadosZona" runat="server" />
    <asp:Button ID="btnCiudades" Text="Ciudades" runat="server" OnClick="btnCiudades_Click" />
    <oboulist:ListBox ID="lstCiudades" runat="server" />
    <asp:Button ID="btnAgregarCiudad" Text="<%$ Resources:SupplyTrack, AddCity %>" runat="server" OnClick="btnAgregarCiudad_Click" />
    <asp:Button ID="btnAgregarCiudades" Text="<%$ Resources:SupplyTrack, AddCities %>" runat="server" OnClick="btnAgregarCiudades_Click" />
    <asp:Button ID="btnQuitarCiudad" Text="<%$ Resources:SupplyTrack, RemoveCity %>" runat="server" OnClick="btnQuitarCiudad_Click" />
    <asp:Button ID="btnQuitarCiudades" Text="<%$ Resources:SupplyTrack, RemoveCities %>" runat="server" OnClick="btnQuitarCiudades_Click" />
    <oboulist:ListBox ID="lstCiudadesZona" runat="server" />
    <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Label ID="lblResultado" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdZonas" runat="server" OnSelectedIndexChanged="grdZonas_SelectedIndexChanged" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Catalog %>" DataField="IdCatalogo" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Country %>" DataField="IdPais" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Codigo" HeaderText="<%$ Resources:SupplyTrack, Code %>" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
