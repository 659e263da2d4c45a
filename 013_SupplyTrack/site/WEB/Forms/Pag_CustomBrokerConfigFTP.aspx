<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CustomBrokerConfigFTP" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%-- Pag_CustomBrokerConfigFTP (module 04): each customs broker's FTP server, user, protocol and upload / answer folders. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" runat="server" Text="+" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClear" runat="server" Text="X" OnClick="btnClear_Click" CausesValidation="false" />
    <table>
        <tr><td><asp:Label ID="lblEntidadDespacho" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" runat="server" /></td><td><uc:SupplyTrackAutocompleteAdd ID="txtAutoCompEntidadDespacho" runat="server" WebServiceType="AgenciaAduanal" /></td></tr>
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
        <tr><td><asp:Label ID="lblUploadDir" Text="<%$ Resources:SupplyTrack, UploadDirectory %>" runat="server" /></td><td><asp:TextBox ID="txtUploadDir" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblDownloadDir" Text="<%$ Resources:SupplyTrack, DownloadDirectory %>" runat="server" /></td><td><asp:TextBox ID="txtDownloadDir" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_OnClick" CausesValidation="false" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" ValidationGroup="Apply" />
    <asp:Panel ID="pnlResults" runat="server">
    <asp:GridView ID="grdCBConfigFTP" runat="server" AutoGenerateColumns="false" DataKeyNames="IdCustomBrokerConfigFTP" AllowPaging="true" PageSize="20"
        OnPageIndexChanging="grdCBConfigFTP_PageIndexChanged" OnSelectedIndexChanged="grdCBConfigFTP_SelectedIndexChanged" OnRowDeleting="grdCBConfigFTP_OnRowDeletingClick">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="&gt;" />
            <asp:BoundField DataField="EntidadDespacho" HeaderText="<%$ Resources:SupplyTrack, EntidadDespacho %>" />
            <asp:BoundField DataField="UserFTP" HeaderText="<%$ Resources:SupplyTrack, FTPUser %>" />
            <asp:BoundField DataField="URLServerFTP" HeaderText="<%$ Resources:SupplyTrack, FTPServerURL %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Protocol %>"><ItemTemplate><%# ddlProtocolo.Items.FindByValue(Eval("Protocolo").ToString()) != null ? ddlProtocolo.Items.FindByValue(Eval("Protocolo").ToString()).Text : Eval("Protocolo") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="UploadDirectory" HeaderText="<%$ Resources:SupplyTrack, UploadDirectory %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, ResponseDirectory %>" DataField="ResponseDirectory" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="X" />
        </Columns>
    </asp:GridView>
    </asp:Panel>
</asp:Content>
