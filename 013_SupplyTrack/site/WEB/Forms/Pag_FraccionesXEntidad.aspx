<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_FraccionesXEntidad" %>
<%-- Pag_FraccionesXEntidad (module 07): the tariff fractions of the entities by fraction and country (edit, delete in the grid). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_OnClick" />
    <asp:UpdatePanel ID="udpSchedule" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblFraccion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Fraction %>" /> <asp:TextBox ID="txtFraccion" runat="server" />
    <asp:Label ID="lblPais" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="ddlPais" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:GridView ID="grdFraccionesXEntidad" runat="server" AutoGenerateColumns="false" DataKeyNames="IdFraccionesXEntidad,IdFraccion" OnPageIndexChanging="grdFraccionesXEntidad_PageIndexChanging" OnRowEditing="grdFraccionesXEntidad_RowEditing" OnRowUpdating="grdFraccionesXEntidad_RowUpdating" OnRowCancelingEdit="grdFraccionesXEntidad_RowCancelingEdit" OnRowDeleting="grdFraccionesXEntidad_RowDeleting">
        <Columns>
            <asp:BoundField DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" ReadOnly="true" />
            <asp:BoundField DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" ReadOnly="true" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>">
                <ItemTemplate><%# Eval("Descripcion") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txbDescription" runat="server" Text='<%# Eval("Descripcion") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>">
                <ItemTemplate><asp:CheckBox ID="chkActive" runat="server" Enabled="false" Checked='<%# Convert.ToBoolean(Eval("Active")) %>' /></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="chkActiveE" runat="server" Checked='<%# Convert.ToBoolean(Eval("Active")) %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Button ID="btnEdit" runat="server" CommandName="Edit" Text="<%$ Resources:SupplyTrack, Edit %>" />
                    <asp:Button ID="btnDelete" runat="server" CommandName="Delete" Text="<%$ Resources:SupplyTrack, Delete %>" Visible="false" />
                </ItemTemplate>
                <EditItemTemplate>
                    <asp:Button ID="btnUpdate" runat="server" CommandName="Update" Text="<%$ Resources:SupplyTrack, Update %>" />
                    <asp:Button ID="btnCancel" runat="server" CommandName="Cancel" Text="<%$ Resources:SupplyTrack, Cancel %>" />
                </EditItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
