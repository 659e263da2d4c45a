<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_GenerateDetailsDischarge" %>
<%-- Pop_GenerateDetailsDischarge (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnIdStatus" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <input type="button" id="btnClose" value="Close" runat="server" />
    <asp:Label ID="PedimentoOriginal" runat="server" />
    <asp:Label ID="lblPedimentoOriginal" runat="server" />
    <asp:Label ID="FraccionOriginal" runat="server" />
    <asp:Label ID="lblFraccionOriginal" runat="server" />
    <asp:Label ID="CantidadDescargada" runat="server" />
    <asp:Label ID="lblCantidadDescargada" runat="server" />
    <asp:Label ID="CantidadSeleccionada" runat="server" />
    <asp:Label ID="lblCantidadSeleccionada" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Label ID="lblDetalles" runat="server" />
    <table id="tblDescargosInfo" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="upDetails" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:DataGrid ID="tblDetalles" runat="server" OnItemDataBound="tblDetalles_ItemDataBound" />
    <asp:CheckBox ID="chkFiltrarFraccionOriginal" runat="server" AutoPostBack="true" OnCheckedChanged="chkFiltrarFraccionOriginal_CheckedChanged" />
    <asp:Button ID="btnApply" Text="Apply" runat="server" OnClick="btnApply_Click" />
    <asp:HiddenField ID="idPrepedimento_Descargo" runat="server" />
    <asp:HiddenField ID="idUnidadMedida_Descargo" runat="server" />
</asp:Content>
