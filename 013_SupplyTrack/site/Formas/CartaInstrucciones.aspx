<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.CartaInstrucciones" %>
<%-- CartaInstrucciones (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackTimeZoneControl" Src="~/WEB/UserControls/SupplyTrackTimeZoneControl.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPagina" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Button ID="btnNuevo" runat="server" OnClick="btnNuevo_Click" />
    <input type="button" id="btnConsultar" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:DropDownList ID="cboTipoEntidad" runat="server" OnSelectedIndexChanged="cboTipoEntidad_SelectedIndexChanged" />
    <asp:Label ID="lblNumero" runat="server" />
    <asp:DropDownList ID="cboEntidad" runat="server" OnSelectedIndexChanged="cboEntidad_SelectedIndexChanged" />
    <uc:SupplyTrackTimeZoneControl ID="tzcDate" runat="server" />
    <asp:DropDownList ID="cboUbicacion" runat="server" OnSelectedIndexChanged="cboUbicacion_SelectedIndexChanged" />
    <asp:CompareValidator ID="compUbicacion" runat="server" ControlToValidate="cboUbicacion" Operator="DataTypeCheck" Type="String" />
    <asp:DropDownList ID="cboTipo" runat="server" />
    <asp:CompareValidator ID="compTipo" runat="server" ControlToValidate="cboTipo" Operator="DataTypeCheck" Type="String" />
    <div id="lblDatosUbicacion" runat="server"></div>
    <input type="hidden" id="txtElaboro" runat="server" />
    <asp:Label ID="lblNombreElaboro" runat="server" />
    <div id="divUsuariosUbicacion" runat="server"></div>
    <asp:DataGrid ID="grdUsuariosUbicacion" runat="server" />
    <asp:CustomValidator ID="custUsuarios" runat="server" />
    <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdDetalleCI" runat="server" AutoGenerateColumns="false" ShowFooter="true"><Columns><asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkEnviar" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkEditar" runat="server" CommandName="Edit" /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtInstruccion" runat="server" /></ItemTemplate><FooterTemplate><asp:TextBox ID="txtInstruccionNueva" runat="server" /></FooterTemplate></asp:TemplateColumn><asp:BoundColumn DataField="IdInstruccion" /><asp:BoundColumn DataField="Estatus" /><asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn></Columns></asp:DataGrid>
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnEliminar" runat="server" OnClick="btnEliminar_Click" />
    <div id="lblProceso" runat="server"></div>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
