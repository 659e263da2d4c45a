<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PartsFeedConfigFTP" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_PartsFeedConfigFTP (module 07): the FTP where the company's parts feed is left. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="upPartsFeed" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" CausesValidation="false" />
    <asp:Label ID="lblURLFTP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPServerURL %>" /> <asp:TextBox ID="txtURLFTP" runat="server" />
    <asp:RequiredFieldValidator ID="rfvURLFTP" runat="server" ControlToValidate="txtURLFTP" Text="*" />
    <asp:Label ID="lblPort" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Port %>" /> <asp:TextBox ID="txtPort" runat="server" />
    <asp:Label ID="lblUserFTP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUser %>" /> <asp:TextBox ID="txtUserFTP" runat="server" />
    <asp:RequiredFieldValidator ID="rfvUserFTP" runat="server" ControlToValidate="txtUserFTP" Text="*" />
    <asp:Label ID="lblPaswordFTP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPPassword %>" /> <asp:TextBox ID="txtPasswordFTP" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPasswordFTP" runat="server" ControlToValidate="txtPasswordFTP" Text="*" />
    <asp:Label ID="lblDirectory" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Directory %>" /> <asp:TextBox ID="txtDirectory" runat="server" />
    <asp:Label ID="lblProtocolo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Protocol %>" /> <asp:DropDownList ID="ddlProtocolo" runat="server">
        <asp:ListItem Value="-1" Text="(---)" /><asp:ListItem Value="1" Text="FTP" /><asp:ListItem Value="2" Text="SFTP" /><asp:ListItem Value="3" Text="FTPS" />
    </asp:DropDownList>
    <asp:CompareValidator ID="cvProtocolo" runat="server" ControlToValidate="ddlProtocolo" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblClientName" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClientName %>" /> <asp:TextBox ID="txtClientName" runat="server" />
    <asp:RequiredFieldValidator ID="rfvClientName" runat="server" ControlToValidate="txtClientName" Text="*" />
    <asp:Label ID="lblEntidades" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Entities %>" /> <asp:TextBox ID="txtEntidades" runat="server" />
    <asp:Label ID="lblCulture" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CultureLbl %>" /> <asp:DropDownList ID="ddlCulture" runat="server"><asp:ListItem Value="-1" Text="(---)" /><asp:ListItem Value="es-MX" Text="<%$ Resources:SupplyTrack, Spanish %>" /><asp:ListItem Value="en-US" Text="<%$ Resources:SupplyTrack, English %>" /></asp:DropDownList>
    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtDirectory" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblDelete" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:RadioButtonList ID="rblDelete" runat="server"><asp:ListItem Value="true" Selected="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="false" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
