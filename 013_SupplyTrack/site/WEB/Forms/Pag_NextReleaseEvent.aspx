<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_NextReleaseEvent" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%-- Pag_NextReleaseEvent (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPrincipal" runat="server" OnLoad="udpPrincipal_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblCtrl" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="sseSupplier" runat="server" OnValidated="seSupplier_Validated" />
    <asp:Button ID="btnShowEvents" Text="<%$ Resources:SupplyTrack, ShowEvents %>" runat="server" Enabled="false" OnClick="btnShowEvents_Click" />
    <asp:Panel ID="pnlGrid" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdNextEvents" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdNextEvents_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>"><ItemTemplate><asp:LinkButton ID="lkbReleaseNumber" runat="server" Text='<%# Eval("Number") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="OrderNumber" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
            <asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
            <asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, ReleaseDate %>" DataFormatString="{0:d}" />
        </Columns>
    </asp:GridView>
    <script type="text/javascript">
        function OpenRelease(idRelease) {
            window.open('Pag_AddRelease.aspx?Tipo=P&PopUp=1&IdRelease=' + idRelease, 'Release', 'width=1000,height=700,scrollbars=yes,resizable=yes');
        }
    </script>
    <asp:HiddenField ID="IdSelectList" runat="server" />
    <asp:HiddenField ID="IdUnSelectList" runat="server" />
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrors" runat="server" />
</asp:Content>
