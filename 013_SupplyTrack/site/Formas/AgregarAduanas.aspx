<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.AgregarAduanas" %>
<%-- AgregarAduanas (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManagr" runat="server" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblCustoms" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdAduanas" runat="server" DataKeyField="IdAduana" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkAgregar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAgregar" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAgregar_Click" />
</asp:Content>
