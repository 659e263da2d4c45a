<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_PartidasXPedimento" %>
<%-- Pop_PartidasXPedimento (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table id="tblGrdPartidas" runat="server"><tr><td></td></tr></table>
    <div id="lblTitle" runat="server"></div>
    <input type="button" id="btnClose" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:DataGrid ID="grdPartidas" runat="server" OnEditCommand="grdPartidas_EditCommand" OnCancelCommand="grdPartidas_CancelCommand" OnUpdateCommand="grdPartidas_UpdateCommand" OnDeleteCommand="grdPartidas_DeleteCommand" OnItemCommand="grdPartidas_ItemCommand" />
    <asp:Label ID="lblModifiedWarning" runat="server" />
</asp:Content>
