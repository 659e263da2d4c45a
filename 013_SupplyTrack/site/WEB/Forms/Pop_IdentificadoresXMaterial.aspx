<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_IdentificadoresXMaterial" %>
<%-- Pop_IdentificadoresXMaterial (module 07): the customs identifiers of a material (IdParte) or material group (IdGroup). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:HiddenField ID="hdnTipoOperacion" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="New_IdentificadoresXMaterial" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblMsg" runat="server" />
    <asp:GridView ID="grdIdentificadores" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnPageIndexChanging="grdIdentificadores_PageIndexChanging" OnRowUpdating="grdIdentificadores_RowUpdating" OnRowEditing="grdIdentificadores_RowEditing" OnRowCancelingEdit="grdIdentificadores_RowCancelingEdit" OnRowCommand="grdIdentificadores_RowCommand" OnRowDeleting="grdIdentificadores_RowDeleting" OnRowDataBound="grdIdentificadores_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Identifier %>"><ItemTemplate><asp:Label ID="lblIdentificador" runat="server" Text='<%# Eval("Identificador") %>' />
                <asp:Label ID="lblClavePedimento" runat="server" /><asp:HiddenField ID="hdnIdClavePedimento" runat="server" Value='<%# Eval("IdClavePedimento") %>' /></ItemTemplate>
                <EditItemTemplate><asp:DropDownList ID="ddlIdentificador" runat="server" DataSource='<%# identificadores() %>' DataTextField="Identificador" DataValueField="IdIdentificador" AutoPostBack="true" OnSelectedIndexChanged="ddlIdentificador_SelectedIndexChanged" />
                <asp:DropDownList ID="ddlClavePedimento" runat="server" /><asp:HiddenField ID="hdnEditIdClavePedimento" runat="server" Value='<%# Eval("IdClavePedimento") %>' /></EditItemTemplate>
                <FooterTemplate><asp:DropDownList ID="ddlIdentificadorN" runat="server" DataSource='<%# identificadores() %>' DataTextField="Identificador" DataValueField="IdIdentificador" />
                <asp:DropDownList ID="ddlAddClavePedimento" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><asp:Label ID="lblDescripcion" runat="server" Text='<%# Eval("Descripcion") %>' /></ItemTemplate>
                <FooterTemplate><asp:Label ID="lblDescripcionN" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Complement1 %>"><ItemTemplate><asp:TextBox ID="txtComplemento1" runat="server" Text='<%# Eval("Complemento1") %>' /></ItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtComplemento1N" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Complement2 %>"><ItemTemplate><asp:TextBox ID="txtComplemento2" runat="server" Text='<%# Eval("Complemento2") %>' /></ItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtComplemento2N" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, complement3 %>"><ItemTemplate><asp:TextBox ID="txtComplemento3" runat="server" Text='<%# Eval("Complemento3") %>' /></ItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtComplemento3N" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" /><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" /></ItemTemplate>
                <EditItemTemplate><asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" /></EditItemTemplate>
                <FooterTemplate><asp:Button ID="btnAdd" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="AddNew" /></FooterTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
