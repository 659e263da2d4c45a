<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_Error" %>
<%-- Pag_Error (?IdError=N, the error log's id): says an error happened, mails support and goes back to the last page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:UpdatePanel ID="udpNotify" runat="server"><ContentTemplate>
        <asp:LinkButton ID="lkbNotifySupport" runat="server" OnClick="lkbNotifySupport_Click" CausesValidation="false" Text="&#9993;" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnReturn" runat="server" CausesValidation="false" Text="&#8617;" />
    <script type="text/javascript">
        function notificationSuccessAlert() { }
        function notificationFailureAlert() { }
    </script>
</asp:Content>
