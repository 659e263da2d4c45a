<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ExternalApplication" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<%-- Pag_ExternalApplication (module 25): the external applications that call the web services (id, name, key, validity)
     and their users, listed, added, changed and deleted. --%>
<script runat="server">
    // a plain Page (not a SupplyTrackPage): it takes the signed-in user's culture, as SupplyTrackPage.InitializeCulture does, before its captions are read
    protected override void InitializeCulture()
    {
        base.InitializeCulture();
        if (Session["culture"] is string)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
        }
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblErrorMessage" runat="server" />
    <asp:Panel ID="pnlAppList" runat="server">
        <asp:GridView ID="grdApps" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, ApplicationIdentifier %>" DataField="ApplicationID" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, ApplicationName %>" DataField="ApplicationName" />
                <asp:BoundField DataField="StartDateUTC" HeaderText="<%$ Resources:SupplyTrack, StartDate %>" />
                <asp:BoundField DataField="EndDateUTC" HeaderText="<%$ Resources:SupplyTrack, EndDate %>" />
                <asp:CheckBoxField DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
                <asp:TemplateField><ItemTemplate><asp:Button ID="btnAppEdit" runat="server" OnClick="btnAppEdit_Click" CommandArgument='<%# Eval("IdExternalApplication") %>' Text="<%$ Resources:SupplyTrack, Edit %>" /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnAppNew" runat="server" OnClick="btnAppNew_Click" Text="<%$ Resources:SupplyTrack, New %>" />
    </asp:Panel>
    <asp:Panel ID="pnlAppEdit" runat="server">
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ApplicationIdentifier %>" /> <asp:TextBox ID="txtAppID" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ApplicationName %>" /> <asp:TextBox ID="txtAppName" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ApplicationEntity %>" /> <asp:DropDownList ID="ddlAppEntity" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SymmetricKey %>" /> <asp:TextBox ID="txtAppSymKey" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ApplicationStart %>" /> <uc:DateTimePicker ID="dtpAppStart" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ApplicationEnd %>" /> <uc:DateTimePicker ID="dtpAppEnd" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ApplicationActive %>" /> <asp:CheckBox ID="chkAppActive" runat="server" />
        <asp:Button ID="btnAppApply" runat="server" OnClick="btnAppApply_Click" Text="<%$ Resources:SupplyTrack, Apply %>" />
        <asp:Button ID="btnAppDelete" runat="server" OnClick="btnAppDelete_Click" Text="<%$ Resources:SupplyTrack, Delete %>" />
        <asp:Button ID="btnAppCancel" runat="server" OnClick="btnAppCancel_Click" Text="<%$ Resources:SupplyTrack, Cancel %>" />
        <asp:GridView ID="grdUsers" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="UserName" HeaderText="<%$ Resources:SupplyTrack, UserName %>" />
                <asp:BoundField DataField="IdUser" HeaderText="<%$ Resources:SupplyTrack, UserOwner %>" />
                <asp:BoundField DataField="StartDateUTC" HeaderText="<%$ Resources:SupplyTrack, StartDate %>" />
                <asp:BoundField DataField="EndDateUTC" HeaderText="<%$ Resources:SupplyTrack, EndDate %>" />
                <asp:CheckBoxField DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
                <asp:TemplateField><ItemTemplate><asp:Button ID="btnUserEdit" runat="server" OnClick="btnUserEdit_Click" CommandArgument='<%# Eval("IdExternalUser") %>' Text="<%$ Resources:SupplyTrack, Edit %>" /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnUserNew" runat="server" OnClick="btnUserNew_Click" Text="<%$ Resources:SupplyTrack, New %>" />
    </asp:Panel>
    <asp:Panel ID="pnlUserEdit" runat="server">
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UserName %>" /> <asp:TextBox ID="txtUserName" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UserCode %>" /> <asp:TextBox ID="txtUserCode" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UserOwner %>" /> <asp:DropDownList ID="ddlUserOwner" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UserStart %>" /> <uc:DateTimePicker ID="dtpUserStart" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UserEnd %>" /> <uc:DateTimePicker ID="dtpUserEnd" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UserActive %>" /> <asp:CheckBox ID="chkUserActive" runat="server" />
        <asp:Button ID="btnUserApply" runat="server" OnClick="btnUserApply_Click" Text="<%$ Resources:SupplyTrack, Apply %>" />
        <asp:Button ID="btnUserDelete" runat="server" OnClick="btnUserDelete_Click" Text="<%$ Resources:SupplyTrack, Delete %>" />
        <asp:Button ID="btnUserCancel" runat="server" OnClick="btnUserCancel_Click" Text="<%$ Resources:SupplyTrack, Cancel %>" />
    </asp:Panel>
</asp:Content>
