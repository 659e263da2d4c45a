<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddServiceBL" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <input type="button" id="btnClose" runat="server" />
    <asp:Panel ID="pnlGridView" runat="server" />
    <asp:GridView ID="grdQuote" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdQuote_RowDataBound" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
</asp:Content>
