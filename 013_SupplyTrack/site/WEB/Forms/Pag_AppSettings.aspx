<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AppSettings" %>
<%-- Pag_AppSettings (module 25): the settings kept in the database (AppSettings), searched, added, changed and deleted. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scmPrincipal" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Label ID="lblSearch" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Search %>" /> <asp:TextBox ID="txtSearch" runat="server" />
    <asp:Label ID="lblCategory" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Category %>" /> <asp:DropDownList ID="ddlCategory" runat="server" />
    <asp:Label ID="lblActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:RadioButtonList ID="rblActive" runat="server">
        <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Active %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Inactive %>" /><asp:ListItem Value="-1" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
    </asp:RadioButtonList>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpGrdResults" runat="server"><ContentTemplate>
    <asp:Label ID="lblResults" runat="server" />
    <asp:GridView ID="grdResults" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdAppSettings" AllowPaging="true"
        OnPageIndexChanging="grdResultsPageIndexChanged" OnRowEditing="grdResultsRowEdit" OnRowCancelingEdit="grdResultsCancelCommand"
        OnRowUpdating="grdResultsRowUpdating" OnRowDeleting="grdResultsRowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Category %>">
                <ItemTemplate><%# Eval("Category") %></ItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtAddCategory" runat="server" Visible="false" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Clave %>">
                <ItemTemplate><%# Eval("Key") %></ItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtAddKey" runat="server" Visible="false" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Type %>">
                <ItemTemplate><%# Eval("Type") %></ItemTemplate>
                <FooterTemplate><asp:DropDownList ID="ddlAddType" runat="server" Visible="false">
                    <asp:ListItem Value="System.String" Text="<%$ Resources:SupplyTrack, String %>" /><asp:ListItem Value="System.Int32" Text="<%$ Resources:SupplyTrack, Integer %>" /><asp:ListItem Value="System.Boolean" Text="<%$ Resources:SupplyTrack, Boolean %>" /><asp:ListItem Value="System.Decimal" Text="<%$ Resources:SupplyTrack, Decimal %>" />
                </asp:DropDownList></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>">
                <ItemTemplate><%# Eval("Description") %></ItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtAddDescription" runat="server" Visible="false" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Value %>">
                <ItemTemplate><%# Eval("Value") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtValue" runat="server" Text='<%# Bind("Value") %>' /><asp:Label ID="lblValueError" runat="server" Visible="false" /></EditItemTemplate>
                <FooterTemplate><asp:Label ID="lblAddError" runat="server" Visible="false" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>">
                <ItemTemplate><asp:CheckBox ID="chkActive" runat="server" Checked='<%# Eval("Active") %>' Enabled="false" /></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="chkActive" runat="server" Checked='<%# Bind("Active") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, ModifiedDate %>" DataField="ModifiedDateShort" ReadOnly="true" />
            <asp:TemplateField>
                <ItemTemplate><asp:Button ID="btnEdit" runat="server" CommandName="Edit" Text="<%$ Resources:SupplyTrack, Edit %>" /><asp:Button ID="btnDelete" runat="server" CommandName="Delete" Text="<%$ Resources:SupplyTrack, Delete %>" /></ItemTemplate>
                <EditItemTemplate><asp:Button ID="btnUpdate" runat="server" CommandName="Update" Text="<%$ Resources:SupplyTrack, Update %>" /><asp:Button ID="btnCancel" runat="server" CommandName="Cancel" Text="<%$ Resources:SupplyTrack, Cancel %>" /></EditItemTemplate>
                <FooterTemplate><asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" Text="+" /><asp:Button ID="btnInsert" runat="server" OnClick="btnInsert_Click" Visible="false" Text="<%$ Resources:SupplyTrack, Insert %>" /><asp:Button ID="btnAddCancel" runat="server" OnClick="btnAddCancel_Click" Visible="false" Text="<%$ Resources:SupplyTrack, Cancel %>" /></FooterTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
