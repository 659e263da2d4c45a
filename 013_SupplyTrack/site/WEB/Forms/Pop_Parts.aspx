<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_Parts" %>
<%-- Pop_Parts (module 07): the list of parts. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="grdParts" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdParts_PageIndexChanging" OnRowDataBound="grdParts_RowDataBound" />
</asp:Content>
