<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_DisputeException" %>
<%@ Register TagPrefix="uc" TagName="ExceptionUpdate" Src="~/WEB/UserControls/ExceptionUpdate.ascx" %>
<%-- Pag_ExceptionDispute: the dispute of an exception (class Pop_DisputeException: IdException, IdDocument, DocType) at the path
     Pop_ViewExceptions' dispute button opens it by; a copy of Pop_DisputeException.aspx. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPage" runat="server"><ContentTemplate>
        <div id="lblTitulo" runat="server"></div>
        <asp:Label ID="lblMessage" runat="server" />
        <asp:TextBox ID="txtreason" runat="server" TextMode="MultiLine" MaxLength="200" />
        <uc:ExceptionUpdate ID="exceptionUpdate" runat="server" />
        <asp:Button ID="btnAddDispute" runat="server" Text="OK" OnClick="btnAddDispute_Click" />
        <asp:Button ID="btnModifyDispute" runat="server" Text="OK" OnClick="btnModifyDispute_Click" />
        <asp:Button ID="btnCloseDispute" runat="server" Text="X" OnClick="btnCloseDispute_Click" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
