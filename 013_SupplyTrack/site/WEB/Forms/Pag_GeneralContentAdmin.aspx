<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_GeneralContentAdmin" %>
<%@ Register TagPrefix="dramedit" Namespace="DrameTec.Editor" Assembly="DrameTec" %>
<%-- Pag_GeneralContentAdmin (module 02): the first form of the contents' administration; its code handles nothing, so
     its buttons take the user to Pag_EditContent, where contents are searched and stored. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <asp:Label ID="lblContentId" runat="server" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ContentNumber %>" /> <asp:TextBox ID="txtContentId" runat="server" />
    <asp:Button ID="btnSearchContent" runat="server" Text="?" OnClientClick="location.href = 'Pag_EditContent.aspx'; return false;" />
    <asp:Button ID="btnClearFields" runat="server" Text="X" />
    <dramedit:Editor ID="editor" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
