<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ComplementoPrePedimento" %>
<%-- Pop_ComplementoPrePedimento (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:UpdatePanel ID="upDetalles" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:DataGrid ID="grdDetalles" runat="server" OnItemDataBound="grdDetalles_ItemDataBound" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
</asp:Content>
