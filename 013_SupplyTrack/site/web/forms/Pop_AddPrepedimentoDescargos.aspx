<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPrepedimentoDescargos" %>
<%-- Pop_AddPrepedimentoDescargos (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lbltle" runat="server"></div>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Button ID="btnNew" Text="New" runat="server" />
    <input type="button" id="btnClose" value="Close" runat="server" />
    <asp:GridView ID="grdDescargos" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdDescargos_PageIndexChanging" OnRowEditing="grdDescargos_RowEditing" OnRowUpdating="grdDescargos_RowUpdating" OnRowCancelingEdit="grdDescargos_RowCancelingEdit" OnRowDeleting="grdDescargos_RowDeleting" OnRowCommand="grdDescargos_RowCommand" />
    <asp:CustomValidator ID="cust" runat="server" />
</asp:Content>
