<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConfigurarServicioWeb" %>
<%-- ConfigurarServicioWeb (module 25): the web service's settings of the company (whether it hands over only the paid pedimentos). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompanyLocations %>" /> <asp:DropDownList ID="cmbUbicacionesCompania" runat="server" />
    SAAIM3 <asp:CheckBox ID="chkSAAIM3" runat="server" />
    <asp:CheckBox ID="chkAutorizados" runat="server" />
    <asp:CheckBox ID="chkPagados" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
