<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.AgregarPatentes" %>
<%-- AgregarPatentes (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManagr" runat="server" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblCustoms" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdPatentes" runat="server" AutoGenerateColumns="false" DataKeyField="IdPatent">
        <Columns>
            <asp:BoundColumn DataField="IdPatent" Visible="false" />
            <asp:BoundColumn DataField="CountryName" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
            <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="IdEntity" Visible="false" />
            <asp:BoundColumn DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
            <asp:BoundColumn DataField="CURP" HeaderText="<%$ Resources:SupplyTrack, Curp %>" />
            <asp:TemplateColumn><ItemTemplate><asp:DropDownList ID="cboTipo" runat="server" DataSource='<%# DescripcionTipo() %>' DataValueField="Code" DataTextField="Description" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkAgregar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAgregar" runat="server" OnClick="btnAgregar_Click" />
</asp:Content>
