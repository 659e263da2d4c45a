<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddProductionLine" %>
<%-- Pag_AddProductionLine (module 07): the company's production lines (number, description); Apply keeps one, a row of
     the grid opens it, Search lists those holding the text typed. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPanel" runat="server"><ContentTemplate>
        <div id="lblTitulo" runat="server"></div>
        <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
        <asp:Button ID="btnClean" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClean_Click" CausesValidation="false" />
        <asp:Label ID="lbNumber" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Number %>" /> <asp:TextBox ID="txtNumber" runat="server" />
        <asp:RequiredFieldValidator ID="rfvNumber" runat="server" ControlToValidate="txtNumber" Text="*" />
        <asp:Label ID="lbDescription" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescription" runat="server" />
        <asp:RequiredFieldValidator ID="rfvDescription" runat="server" ControlToValidate="txtDescription" Text="*" />
        <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
        <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
        <asp:GridView ID="grdLines" runat="server" AutoGenerateColumns="false" DataKeyNames="IdLine" AllowPaging="true" OnRowDataBound="grdLines_OnRowDataBound" OnSelectedIndexChanged="grdLines_SelectedIndexChanged" OnPageIndexChanging="grdLines_PageIndexChanging">
            <Columns>
                <asp:CommandField ShowSelectButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" />
                <asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
                <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            </Columns>
        </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
