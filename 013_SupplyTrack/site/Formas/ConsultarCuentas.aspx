<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConsultarCuentas" %>
<%-- ConsultarCuentas (?Cuenta=n[&Login=x]): the bank accounts whose number starts with the one typed in the opener; the
     account picked is written back into the opener's fields. The grid's item command is wired in the code. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Account %>" /> <asp:TextBox ID="txtCuenta" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bank %>" /> <asp:TextBox ID="txtBanco" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BusinessName %>" /> <asp:TextBox ID="txtRazonSocial" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnBuscar" runat="server" CausesValidation="false" OnClick="btnBuscar_Click" />
    <asp:Label ID="lblResultado" runat="server" />
    <asp:DataGrid ID="grdCuentas" runat="server" AutoGenerateColumns="false" DataKeyField="IdCuenta">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton ID="lnkCuenta" runat="server" CommandName="SeleccionarCuenta" CausesValidation="false" Text='<%# Eval("NumeroCuenta") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Banco" HeaderText="<%$ Resources:SupplyTrack, Bank %>" />
            <asp:BoundColumn DataField="Sucursal" HeaderText="<%$ Resources:SupplyTrack, Branch %>" />
            <asp:BoundColumn DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:BoundColumn DataField="TaxID" Visible="false" />
        </Columns>
    </asp:DataGrid>
</asp:Content>
