<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_RecordKeepingConfigFTP" %>
<%-- Pag_RecordKeepingConfigFTP (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnClear" runat="server" OnClick="btnClear_Click" />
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
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_OnClick" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_OnClick" />
    <asp:GridView ID="grdRKConfigFTP" runat="server" AutoGenerateColumns="true" OnPageIndexChanged="grdRKConfigFTP_PageIndexChanged" OnSelectedIndexChanged="grdRKConfigFTP_SelectedIndexChanged" OnRowDeletingClick="grdRKConfigFTP_OnRowDeletingClick" />
</asp:Content>
