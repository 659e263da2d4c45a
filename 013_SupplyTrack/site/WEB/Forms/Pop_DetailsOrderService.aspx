<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_DetailsOrderService" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <asp:UpdatePanel ID="upGeneral" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="button" id="btnClose" runat="server" />
    <asp:GridView ID="grdOrdersService" runat="server" AutoGenerateColumns="true" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
</asp:Content>
