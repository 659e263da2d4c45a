<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_RecordKeepingConfigFTP" %>
<%-- Pag_RecordKeepingConfigFTP (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" CausesValidation="false" />
    <asp:Label ID="lblEntidadDespacho" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompEntidadDespacho" runat="server" WebServiceType="AgenciaAduanal" />
    <asp:Label ID="lblUserFTP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUser %>" /> <asp:TextBox ID="txtUserFTP" runat="server" />
    <asp:RequiredFieldValidator ID="rfvUserFTP" runat="server" ControlToValidate="txtUserFTP" Text="*" />
    <asp:Label ID="lblPasswordFTP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPPassword %>" /> <asp:TextBox ID="txtPasswordFTP" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPasswordFTP" runat="server" ControlToValidate="txtPasswordFTP" Text="*" />
    <asp:Label ID="lblProtocolo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Protocol %>" /> <asp:DropDownList ID="ddlProtocolo" runat="server">
        <asp:ListItem Value="-1" Text="(---)" /><asp:ListItem Value="1" Text="FTP" /><asp:ListItem Value="2" Text="SFTP" /><asp:ListItem Value="3" Text="FTPS" />
    </asp:DropDownList>
    <asp:CompareValidator ID="cvProtocolo" runat="server" ControlToValidate="ddlProtocolo" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblURLFTP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPServerURL %>" /> <asp:TextBox ID="txtURLFTP" runat="server" />
    <asp:RequiredFieldValidator ID="rfvURLFTP" runat="server" ControlToValidate="txtURLFTP" Text="*" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_OnClick" CausesValidation="false" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <asp:GridView ID="grdRKConfigFTP" runat="server" AutoGenerateColumns="false" DataKeyNames="IdRecordKeepingConfigFTP" OnPageIndexChanging="grdRKConfigFTP_PageIndexChanged" OnSelectedIndexChanged="grdRKConfigFTP_SelectedIndexChanged" OnRowDeleting="grdRKConfigFTP_OnRowDeletingClick">
        <Columns>
            <asp:CommandField ShowSelectButton="true" ShowDeleteButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
            <asp:BoundField DataField="EntidadDespacho" HeaderText="<%$ Resources:SupplyTrack, CustomsBroker %>" />
            <asp:BoundField DataField="URLServerFTP" HeaderText="<%$ Resources:SupplyTrack, FTPServerURL %>" />
            <asp:BoundField DataField="UserFTP" HeaderText="<%$ Resources:SupplyTrack, FTPUser %>" />
            <asp:BoundField DataField="PasswordFTP" HeaderText="<%$ Resources:SupplyTrack, FTPPassword %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Protocol %>"><ItemTemplate><%# Convert.ToString(Eval("Protocolo")) == "1" ? "FTP" : Convert.ToString(Eval("Protocolo")) == "2" ? "SFTP" : Convert.ToString(Eval("Protocolo")) == "3" ? "FTPS" : "" %></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
