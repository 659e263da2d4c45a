<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_Permissions" %>
<%-- Pag_Permissions: the permits (code, the entity that grants it, description): search, pick one in the grid, add or change it (right 843) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="New_Permision" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="Clear_Fields" CausesValidation="false" />
    <table>
        <tr><td><asp:Label ID="lblCode" Text="<%$ Resources:SupplyTrack, Code %>" runat="server" AssociatedControlID="txtCode" /></td>
            <td><asp:TextBox ID="txtCode" runat="server" />
                <asp:RequiredFieldValidator ID="vldTxtCode" runat="server" ControlToValidate="txtCode" ErrorMessage="*" ValidationGroup="Apply" /></td></tr>
        <tr><td><asp:Label ID="lblentityGrants" Text="Entity grants" runat="server" AssociatedControlID="ddlEntityGrants" /></td>
            <td><asp:DropDownList ID="ddlEntityGrants" runat="server" DataTextField="ProporcionadPor" DataValueField="ProporcionadPor" />
                <asp:RequiredFieldValidator ID="vlddlEntityGrants" runat="server" ControlToValidate="ddlEntityGrants" InitialValue="(---)" ErrorMessage="*" ValidationGroup="Apply" /></td></tr>
        <tr><td><asp:Label ID="lblDescription" Text="<%$ Resources:SupplyTrack, Description %>" runat="server" AssociatedControlID="txtDescription" /></td>
            <td><asp:TextBox ID="txtDescription" runat="server" />
                <asp:RequiredFieldValidator ID="vldTxtDescription" runat="server" ControlToValidate="txtDescription" ErrorMessage="*" ValidationGroup="Apply" /></td></tr>
    </table>
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" ValidationGroup="Apply" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:Label ID="lblResults" runat="server" />
    <asp:GridView ID="grdPermissions" runat="server" AutoGenerateColumns="false" DataKeyNames="IdPermiso" AllowPaging="true" PageSize="20"
        OnSelectedIndexChanged="SelectPermission" OnPageIndexChanging="grdPermissions_PageIndexChanging">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundField DataField="ClavePermiso" HeaderText="<%$ Resources:SupplyTrack, KeyPermission %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, ProvidedBy %>" DataField="ProporcionadPor" />
            <asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
