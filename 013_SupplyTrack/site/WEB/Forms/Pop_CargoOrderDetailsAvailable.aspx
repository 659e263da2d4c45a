<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_CargoOrderDetailsAvailable" %>
<%-- Pop_CargoOrderDetailsAvailable (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="btnNew" Text="New" runat="server" />
    <asp:Button ID="btnClose" Text="Close" runat="server" OnClientClick="window.close(); return false;" />
    <asp:DataGrid ID="grdPDADFDes" runat="server" OnItemDataBound="grdPDADFDes_ItemDataBound" />
    <asp:Label ID="lblNoDataDes" runat="server" />
    <asp:Label ID="lblErrorPDADF" runat="server" />
    <asp:Button ID="btnAdd" Text="Add" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnRefresh" Text="Refresh" runat="server" OnClick="btnRefresh_Click" />
</asp:Content>
