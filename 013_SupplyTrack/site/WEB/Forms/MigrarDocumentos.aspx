<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.MigrarDocumentos" %>
<%-- MigrarDocumentos (module 22): documents, images and record keeping page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManagerMigracion" runat="server" />
    <asp:UpdatePanel ID="UpdatePanelmigracion" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="HiddenTotal" runat="server" />
    <asp:HiddenField ID="HiddenCount" runat="server" />
    <asp:HiddenField ID="HiddenNotFound" runat="server" />
    <asp:Button ID="btnGuardar" Text="<%$ Resources:SupplyTrack, Save %>" runat="server" OnClick="btnGuardar_Click" />
    <asp:Label ID="lbNumRegister" runat="server" />
    <asp:Label ID="LbNotFound" runat="server" />
<script type="text/javascript">
function callMigrationDocument() { stControl('btnGuardar').click(); }
</script>
</asp:Content>
