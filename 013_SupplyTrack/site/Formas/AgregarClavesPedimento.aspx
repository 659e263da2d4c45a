<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.AgregarClavesPedimento" %>
<%-- AgregarClavesPedimento (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:DataGrid ID="grdClaves" runat="server" DataKeyField="IdClave" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkAgregar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAgregar" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAgregar_Click" />
</asp:Content>
