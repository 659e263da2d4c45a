<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CustomQueryEdit" %>
<%@ Register TagPrefix="uc" TagName="EditorSQL" Src="~/WEB/UserControls/EditorSQL.ascx" %>
<%-- Pag_CustomQueryEdit (module 25): a custom query written over the public names of the data dictionary's tables and columns, checked and saved. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:HiddenField ID="hdnIdCustomQuery" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Label ID="lblName" runat="server" />
    <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="reqName" runat="server" ControlToValidate="txtName" Text="*" />
    <asp:Label ID="lblTables" runat="server" />
    <asp:Label ID="lblDescription" runat="server" />
    <textarea id="txtDescription" runat="server"></textarea>
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ControlToValidate="txtDescription" Text="*" />
    <asp:Panel ID="pnlTrvLocation" runat="server" />
    <asp:Literal ID="trvTables" runat="server" />
    <asp:UpdatePanel ID="upSQLEditor" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:EditorSQL ID="ctrlSQL" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
</asp:Content>
