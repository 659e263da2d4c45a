<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ViewExceptions" %>
<%-- Pop_ViewExceptions (module 18): the exceptions of a document (?IdDocument=N&DocType=X, from the release page): listed, edited, raised. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <input type="button" id="bNew" runat="server" />
    <input type="button" id="btnClose" runat="server" />
    <table><tr id="trMsgeAdvMilestoneConfig" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMsgeAdvMilestoneConfig" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblExceptionDocument" runat="server" />
    <asp:Label ID="lblRelatedTo" runat="server" />
    <asp:Label ID="lblDocument" runat="server" />
    <asp:GridView ID="grdExceptions" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdExceptions_RowDataBound" />
</asp:Content>
