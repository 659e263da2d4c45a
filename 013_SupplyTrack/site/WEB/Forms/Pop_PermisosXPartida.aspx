<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_PermisosXPartida" %>
<%-- Pop_PermisosXPartida (module 20): the permits of a pedimento's partidas (?IdPrepedimento=) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" runat="server" Text="+" OnClick="New_PermisosXPartida" />
    <asp:Button ID="btnClose" runat="server" Text="X" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblMsg" runat="server" />
    <asp:GridView ID="grdItemPermissions" runat="server" AutoGenerateColumns="false" DataKeyNames="IdPermisoXPartida" AllowPaging="true"
        OnPageIndexChanging="grdItemPermissions_PageIndexChanging" OnRowDataBound="grdItemPermissions_RowDataBound"
        OnRowEditing="grdItemPermissions_RowEditing" OnRowUpdating="grdItemPermissions_RowUpdating"
        OnRowCancelingEdit="grdItemPermissions_RowCancelingEdit" OnRowDeleting="grdItemPermissions_RowDeleting" OnRowCommand="gridView_RowCommand">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ItemNumber %>">
                <ItemTemplate><%# Eval("NumeroPartida") %></ItemTemplate>
                <EditItemTemplate><asp:DropDownList ID="ddlItemLevel" runat="server" DataSource='<%# lstPartidasXPedimentos() %>' DataValueField="ID" DataTextField="Value" AutoPostBack="true" OnSelectedIndexChanged="ddlItemLevel_SelectedIndexChanged" /></EditItemTemplate>
                <FooterTemplate><asp:DropDownList ID="ddlItemLevelN" runat="server" DataSource='<%# lstPartidasXPedimentos() %>' DataValueField="ID" DataTextField="Value" AutoPostBack="true" OnSelectedIndexChanged="ddlItemLevelFooterRow_SelectedIndexChanged" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Fraction %>">
                <ItemTemplate><asp:HyperLink ID="Fraccion" runat="server" Text='<%# Eval("Fraccion") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lblHTSCode" runat="server" Text='<%# Eval("Fraccion") %>' /></EditItemTemplate>
                <FooterTemplate><asp:Label ID="lblHTSCodeN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, KeyPermission %>">
                <ItemTemplate><%# Eval("ClavePermiso") %></ItemTemplate>
                <EditItemTemplate><asp:DropDownList ID="ddlPermissionCode" runat="server" DataSource='<%# lstPermisos() %>' DataValueField="IdPermiso" DataTextField="ClavePermiso" /></EditItemTemplate>
                <FooterTemplate><asp:DropDownList ID="ddlPermissionCodeN" runat="server" DataSource='<%# lstPermisos() %>' DataValueField="IdPermiso" DataTextField="ClavePermiso" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PermissionNumber %>">
                <ItemTemplate><%# Eval("NumeroPermiso") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtPermissionNumber" runat="server" Text='<%# Bind("NumeroPermiso") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtPermissionNumberN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DischargeSignature %>">
                <ItemTemplate><%# Eval("FirmaDescargo") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtDischargeSignature" runat="server" Text='<%# Bind("FirmaDescargo") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtDischargeSignatureN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ValueCommercialDollars %>">
                <ItemTemplate><%# Eval("ValorComercialDolares") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtComercialValue" runat="server" Text='<%# Bind("ValorComercialDolares") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtComercialValueN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, QuantityUMTUMC %>">
                <ItemTemplate><%# Eval("CantidadUMTUMC") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtTUMCUMQuantity" runat="server" Text='<%# Bind("CantidadUMTUMC") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtTUMCUMQuantityN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:LinkButton ID="lnkEdit" runat="server" CommandName="Edit" Text="<%$ Resources:SupplyTrack, Edit %>" /> <asp:LinkButton ID="lnkDelete" runat="server" CommandName="Delete" Text="<%$ Resources:SupplyTrack, Delete %>" /></ItemTemplate>
                <EditItemTemplate><asp:LinkButton ID="lnkUpdate" runat="server" CommandName="Update" Text="<%$ Resources:SupplyTrack, Update %>" /> <asp:LinkButton ID="lnkCancel" runat="server" CommandName="Cancel" Text="<%$ Resources:SupplyTrack, Cancel %>" /></EditItemTemplate>
                <FooterTemplate><asp:LinkButton ID="lnkAdd" runat="server" CommandName="AddNew" Text="<%$ Resources:SupplyTrack, Add %>" /> <asp:LinkButton ID="lnkCancelNew" runat="server" CommandName="CancelNew" Text="<%$ Resources:SupplyTrack, Cancel %>" /></FooterTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
