<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.ZonasAduaneras" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="oboulist" Namespace="Obout.ListBox" Assembly="Obout" %>
<%-- ZonasAduaneras (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpPage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNuevo" runat="server" OnClick="btnNuevo_Click" />
    <asp:Button ID="btnClearFields" runat="server" />
    <input type="button" id="btnClose" runat="server" />
    <asp:DropDownList ID="cboPais" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboPais_SelectedIndexChanged" />
    <asp:TextBox ID="txtCodigo" runat="server" />
    <asp:RequiredFieldValidator ID="reqCodigo" runat="server" ControlToValidate="txtCodigo" />
    <asp:TextBox ID="txtNombre" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombreEs" runat="server" ControlToValidate="txtNombre" />
    <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombreEn" runat="server" ControlToValidate="txtName" />
    <asp:TextBox ID="txtDescription" runat="server" />
    <asp:Label ID="lblEstados" runat="server" />
    <oboulist:ListBox ID="lstEstados" runat="server" />
    <asp:Button ID="btnAgregarEstado" runat="server" OnClick="btnAgregarEstado_Click" />
    <asp:Button ID="btnAgregarEstados" runat="server" OnClick="btnAgregarEstados_Click" />
    <asp:Button ID="btnQuitarEstado" runat="server" OnClick="btnQuitarEstado_Click" />
    <asp:Button ID="btnQuitarEstados" runat="server" OnClick="btnQuitarEstados_Click" />
    <oboulist:ListBox ID="lstEstadosZona" runat="server" />
    <asp:Button ID="btnCiudades" runat="server" OnClick="btnCiudades_Click" />
    <oboulist:ListBox ID="lstCiudades" runat="server" />
    <asp:Button ID="btnAgregarCiudad" runat="server" OnClick="btnAgregarCiudad_Click" />
    <asp:Button ID="btnAgregarCiudades" runat="server" OnClick="btnAgregarCiudades_Click" />
    <asp:Button ID="btnQuitarCiudad" runat="server" OnClick="btnQuitarCiudad_Click" />
    <asp:Button ID="btnQuitarCiudades" runat="server" OnClick="btnQuitarCiudades_Click" />
    <oboulist:ListBox ID="lstCiudadesZona" runat="server" />
    <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Label ID="lblResultado" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdZonas" runat="server" OnSelectedIndexChanged="grdZonas_SelectedIndexChanged" AutoGenerateColumns="false">
        <Columns>
            <asp:ButtonColumn CommandName="Select" />
            <asp:BoundColumn DataField="IdCatalogo" />
            <asp:BoundColumn DataField="IdPais" />
            <asp:BoundColumn DataField="Pais" />
            <asp:BoundColumn DataField="Codigo" />
            <asp:BoundColumn DataField="Nombre" />
            <asp:BoundColumn DataField="Descripcion" />
            <asp:BoundColumn DataField="Name" />
            <asp:BoundColumn DataField="Description" />
            <asp:BoundColumn DataField="Activo" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
