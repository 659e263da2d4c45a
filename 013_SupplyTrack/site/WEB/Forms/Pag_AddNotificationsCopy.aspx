<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddNotificationsCopy" %>
<%-- Pag_AddNotificationsCopy (module 18): the addresses that get a copy of a user's notifications: the signed-in user's
     own (right 1263), or any user's picked in the grid (right 1264); Apply saves them. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <script type="text/javascript">
        function PutEmailOnClick(mail, active) { document.getElementById('<%= txtEmails.ClientID %>').value = mail; document.getElementById('<%= chkActivo.ClientID %>').checked = active == 1; }
        function CleanControls() { document.getElementById('<%= txtEmails.ClientID %>').value = ''; document.getElementById('<%= chkActivo.ClientID %>').checked = true; }
    </script>
    <input type="hidden" id="hdnLogin" runat="server" />
    <asp:UpdatePanel ID="udpGrdNotificationCopy" runat="server"><ContentTemplate>
        <asp:GridView ID="grdUser" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnSelectedIndexChanged="grdUser_SelectedIndexChanged" OnPageIndexChanging="grdUser_PageIndexChanging">
            <Columns>
                <asp:CommandField ShowSelectButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, User %>"><ItemTemplate><asp:Label ID="lblLogin" runat="server" Text='<%# Eval("Login") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="UserName" HeaderText="<%$ Resources:SupplyTrack, UserName %>" />
                <asp:BoundField DataField="Email" HeaderText="<%$ Resources:SupplyTrack, EMail %>" />
            </Columns>
        </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtEmails" runat="server" />
    <asp:RequiredFieldValidator ID="rfv_txtEmails" runat="server" ControlToValidate="txtEmails" Text="*" />
    <asp:RegularExpressionValidator ID="rev_txtEmails" runat="server" ControlToValidate="txtEmails" Text="*" ValidationExpression="^\s*[\w.+-]+@[\w-]+(\.[\w-]+)+\s*([;,]\s*[\w.+-]+@[\w-]+(\.[\w-]+)+\s*)*$" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
    <asp:Button ID="btnApply" runat="server" Text="<%$ Resources:SupplyTrack, Apply %>" OnClick="btnApply_Click" />
    <asp:Button ID="btnClean" runat="server" Text="<%$ Resources:SupplyTrack, ClearFields %>" OnClick="btnClean_Click" CausesValidation="false" />
</asp:Content>
