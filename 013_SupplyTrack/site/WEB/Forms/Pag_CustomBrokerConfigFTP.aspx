<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CustomBrokerConfigFTP" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" runat="server" />
    <asp:Button ID="btnClear" runat="server" />
    <asp:Label ID="lblEntidadDespacho" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompEntidadDespacho" runat="server" />
    <asp:Label ID="lblUserFTP" runat="server" />
    <asp:TextBox ID="txtUserFTP" runat="server" />
    <asp:RequiredFieldValidator ID="rfvUserFTP" runat="server" ControlToValidate="txtUserFTP" />
    <asp:Label ID="lblPasswordFTP" runat="server" />
    <asp:TextBox ID="txtPasswordFTP" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPasswordFTP" runat="server" ControlToValidate="txtPasswordFTP" />
    <asp:Label ID="lblProtocolo" runat="server" />
    <asp:DropDownList ID="ddlProtocolo" runat="server" />
    <asp:CompareValidator ID="cvProtocolo" runat="server" ControlToValidate="ddlProtocolo" Operator="DataTypeCheck" Type="String" />
    <asp:Label ID="lblURLFTP" runat="server" />
    <asp:TextBox ID="txtURLFTP" runat="server" />
    <asp:RequiredFieldValidator ID="rfvURLFTP" runat="server" ControlToValidate="txtURLFTP" />
    <asp:Label ID="lblUploadDir" runat="server" />
    <asp:TextBox ID="txtUploadDir" runat="server" />
    <asp:Label ID="lblDownloadDir" runat="server" />
    <asp:TextBox ID="txtDownloadDir" runat="server" />
    <asp:Button ID="btnSearch" runat="server" />
    <asp:Button ID="btnApply" runat="server" />
    <asp:Panel ID="pnlResults" runat="server" />
    <asp:GridView ID="grdCBConfigFTP" runat="server" AutoGenerateColumns="true" />
</asp:Content>
