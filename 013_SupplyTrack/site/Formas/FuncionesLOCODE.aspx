<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.FuncionesLOCODE" %>
<%-- FuncionesLOCODE (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpFields" runat="server" OnLoad="udpFields_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:TextBox ID="txtCodigo" runat="server" />
    <asp:RequiredFieldValidator ID="reqCodigo" runat="server" ControlToValidate="txtCodigo" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeTransport %>" /> <asp:DropDownList ID="cboTipoTransporte" runat="server" />
    <asp:CompareValidator ID="compTipoTransporte" runat="server" ControlToValidate="cboTipoTransporte" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ControlToValidate="txtDescription" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Label ID="lblResultado" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <asp:UpdatePanel ID="udpGrid" runat="server" OnLoad="udpGrid_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdFunciones" runat="server" OnSelectedIndexChanged="grdFunciones_SelectedIndexChanged" OnItemCreated="grdFunciones_ItemCreated1" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Codigo" HeaderText="<%$ Resources:SupplyTrack, Code %>" />
            <asp:BoundColumn DataField="DescripcionEs" />
            <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" DataField="IdTipoTransporte" />
            <asp:BoundColumn DataField="TipoTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Active %>" DataField="ActivoTexto" />
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
