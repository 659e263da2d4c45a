<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ConfigFTPSAAIM3" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%-- Pag_ConfigFTPSAAIM3 (module 04): the FTP folder, user and protocol of each customs broker's SAAI M3 files. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" runat="server" Text="+" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClear" runat="server" Text="X" OnClick="btnClear_Click" CausesValidation="false" />
    <table>
        <tr><td><asp:Label ID="lblEntidadDespacho" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" runat="server" /></td><td><uc:SupplyTrackAutocompleteAdd ID="txtAutoCompEntidadDespacho" runat="server" WebServiceType="AgenciaAduanal" IsRequired="true" ValidGroup="Apply" /></td></tr>
        <tr><td><asp:Label ID="lblUserFTP" Text="<%$ Resources:SupplyTrack, FTPUser %>" runat="server" /></td><td><asp:TextBox ID="txtUserFTP" runat="server" />
            <asp:RequiredFieldValidator ID="rfvUserFTP" runat="server" ControlToValidate="txtUserFTP" ValidationGroup="Apply" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblPasswordFTP" Text="<%$ Resources:SupplyTrack, FTPPassword %>" runat="server" /></td><td><asp:TextBox ID="txtPasswordFTP" runat="server" />
            <asp:RequiredFieldValidator ID="rfvPasswordFTP" runat="server" ControlToValidate="txtPasswordFTP" ValidationGroup="Apply" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblProtocolo" Text="<%$ Resources:SupplyTrack, Protocol %>" runat="server" /></td><td>
            <asp:DropDownList ID="ddlProtocolo" runat="server">
                <asp:ListItem Value="-1" Text="(---)" /><asp:ListItem Value="1" Text="FTP" /><asp:ListItem Value="2" Text="SFTP" /><asp:ListItem Value="3" Text="FTPS" />
            </asp:DropDownList>
            <asp:CompareValidator ID="cvProtocolo" runat="server" ControlToValidate="ddlProtocolo" Operator="NotEqual" ValueToCompare="-1" ValidationGroup="Apply" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblURLFTP" Text="<%$ Resources:SupplyTrack, FTPServerURL %>" runat="server" /></td><td><asp:TextBox ID="txtURLFTP" runat="server" />
            <asp:RequiredFieldValidator ID="rfvURLFTP" runat="server" ControlToValidate="txtURLFTP" ValidationGroup="Apply" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblRecipients" runat="server" /></td><td>
            <asp:UpdatePanel ID="updRecipients" runat="server" UpdateMode="Conditional"><ContentTemplate>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Recipients %>" /> <asp:TextBox ID="txtRecipients" runat="server" />
            <asp:RequiredFieldValidator ID="rfvTxtRecipients" runat="server" ControlToValidate="txtRecipients" ValidationGroup="Apply" Enabled="false" Text="*" />
            </ContentTemplate></asp:UpdatePanel></td></tr>
        <tr><td><asp:Label ID="lblSendLog" Text="<%$ Resources:SupplyTrack, SendLog %>" runat="server" /></td><td><asp:CheckBox ID="chkSendLog" runat="server" AutoPostBack="true" OnCheckedChanged="chkSendLog_OnCheckedChanged" /></td></tr>
        <tr><td><asp:Label ID="Label2" Text="<%$ Resources:SupplyTrack, FileName %>" runat="server" /></td><td><asp:TextBox ID="txtFileName" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_OnClick" CausesValidation="false" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" ValidationGroup="Apply" />
    <asp:GridView ID="grdConfigFTP" runat="server" AutoGenerateColumns="false" DataKeyNames="IdSAAIM3ConfigFTP" AllowPaging="true" PageSize="20"
        OnPageIndexChanging="grdConfigFTP_PageIndexChanged" OnSelectedIndexChanged="grdConfigFTP_SelectedIndexChanged" OnRowDeleting="grdConfigFTP_OnRowDeletingClick">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="&gt;" />
            <asp:BoundField DataField="EntidadDespacho" HeaderText="<%$ Resources:SupplyTrack, EntidadDespacho %>" />
            <asp:BoundField DataField="UserFTP" HeaderText="<%$ Resources:SupplyTrack, FTPUser %>" />
            <asp:BoundField DataField="URLServerFTP" HeaderText="<%$ Resources:SupplyTrack, FTPServerURL %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Protocol %>"><ItemTemplate><%# ddlProtocolo.Items.FindByValue(Eval("Protocolo").ToString()) != null ? ddlProtocolo.Items.FindByValue(Eval("Protocolo").ToString()).Text : Eval("Protocolo") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Recipients %>" DataField="Recipients" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SendLog %>"><ItemTemplate><%# ConvertBool(Eval("SendLog").ToString()) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="FileName" HeaderText="<%$ Resources:SupplyTrack, FileName %>" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="X" />
        </Columns>
    </asp:GridView>
</asp:Content>
