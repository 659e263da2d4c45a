<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ShowNotes" %>
<%-- Pop_ShowNotes: the notes of an invoice line (?IdCommentBlock=N, from the invoice pages' notes button): the comment's text. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblNotes" runat="server" />
</asp:Content>
