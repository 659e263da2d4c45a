<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConsultarCI" %>
<%-- ConsultarCI (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <input type="button" id="btnNuevo" runat="server" />
    <input type="button" id="btnConsultar" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Label ID="lblTitulo" runat="server" />
    <input type="button" id="ButtonNuevo" runat="server" />
    <input type="button" id="ButtonConsultar" runat="server" />
    <input type="button" id="btnNuevaCI" runat="server" />
    <asp:Button ID="btnNuevaBusqueda" runat="server" OnClick="btnNuevaBusqueda_Click" />
    <asp:DropDownList ID="cboTipoEntidad" runat="server" OnSelectedIndexChanged="cboTipoEntidad_SelectedIndexChanged" />
    <div id="lblDatosUbicacion" runat="server"></div>
    <asp:DropDownList ID="cboEntidad" runat="server" OnSelectedIndexChanged="cboEntidad_SelectedIndexChanged" />
    <asp:DropDownList ID="cboUbicacion" runat="server" OnSelectedIndexChanged="cboUbicacion_SelectedIndexChanged" />
    <asp:TextBox ID="txtNumero" runat="server" />
    <asp:RegularExpressionValidator ID="regNumero" runat="server" ControlToValidate="txtNumero" ValidationExpression=".*" />
    <asp:CheckBoxList ID="chklEstatus" runat="server" />
    <asp:DropDownList ID="cboTipo" runat="server" />
    <asp:TextBox ID="txtFechaInicial" runat="server" />
    <dramcale:Calendar ID="CalendarFecIni" runat="server" />
    <asp:CompareValidator ID="compFechaInicial" runat="server" ControlToValidate="txtFechaInicial" Operator="DataTypeCheck" Type="String" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="txtFechaInicial" ControlExtender="MaskedEditExtender1" />
    <asp:TextBox ID="txtFechaFinal" runat="server" />
    <dramcale:Calendar ID="CalendarFecFin" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlToValidate="txtFechaFinal" ControlExtender="MaskedEditExtender2" />
    <asp:CompareValidator ID="compFechaFinal" runat="server" ControlToValidate="txtFechaFinal" Operator="DataTypeCheck" Type="String" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" />
    <asp:Label ID="lblResultado" runat="server" />
    <asp:DataGrid ID="grdInstruccionesRecibidas" runat="server" AutoGenerateColumns="false"><Columns><asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkReferenciaR" runat="server" /><asp:TextBox ID="txtTipoReferenciaR" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:Label ID="lblInstruccionR" runat="server" /><asp:Repeater ID="repAvancesR" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate></ItemTemplate></asp:TemplateColumn></Columns></asp:DataGrid>
    <asp:DataGrid ID="grdInstruccionesGeneradas" runat="server" AutoGenerateColumns="false"><Columns><asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkReferenciaG" runat="server" /><asp:TextBox ID="txtTipoReferenciaG" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:Label ID="lblInstruccionG" runat="server" /><asp:Repeater ID="repAvancesG" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkAgregar" runat="server" /><asp:LinkButton ID="lnkCerrar" runat="server" /></ItemTemplate></asp:TemplateColumn></Columns></asp:DataGrid>
    <asp:ValidationSummary ID="val" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <input type="hidden" id="txtAreaVisible" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
