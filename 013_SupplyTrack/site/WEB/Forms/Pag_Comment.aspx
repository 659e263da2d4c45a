<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_Comment" %>
<%-- Pag_Comment (module 18): the comments of a document picked by type and search box (?IdOrder=N, IdBL, IdInvoice... open it on one): typed and added, listed. --%>
<%@ Register TagPrefix="dramcomb" Namespace="DrameTec.Combobox" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchOrder" Src="~/WEB/UserControls/SupplyTrackSearchOrder.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBL" Src="~/WEB/UserControls/SupplyTrackSearchBL.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchWMSReception" Src="~/WEB/UserControls/SupplyTrackSearchWMSReception.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchYMSReception" Src="~/WEB/UserControls/SupplyTrackSearchYMSReception.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchCargoRelease" Src="~/WEB/UserControls/SupplyTrackSearchCargoRelease.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPedimento" Src="~/WEB/UserControls/SupplyTrackSearchPedimento.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchRelease" Src="~/WEB/UserControls/SupplyTrackSearchRelease.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchWWithdrawal" Src="~/WEB/UserControls/SupplyTrackSearchWWithdrawal.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBLMaster" Src="~/WEB/UserControls/SupplyTrackSearchBLMaster.ascx" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpComment" runat="server" OnLoad="udpComment_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:Button ID="btnFullScreen" Text="<%$ Resources:SupplyTrack, FullScreen %>" runat="server" OnClick="btnFullScreen_Click" />
    <input type="button" id="btnExitFullScreen" value="<%$ Resources:SupplyTrack, ExitFullScreen %>" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblCtl" runat="server"><tr><td></td></tr></table>
    <dramcomb:Combobox ID="cmbDocumentType" runat="server" OnChange="cmbDocumentType_Change">
        <dramcomb:Option ID="Option1" runat="server" Value="-1" Text="<%$ Resources:SupplyTrack, Select %>" />
        <dramcomb:Option ID="Option2" runat="server" Value="1" Text="<%$ Resources:SupplyTrack, Order %>" />
        <dramcomb:Option ID="Option3" runat="server" Value="2" Text="<%$ Resources:SupplyTrack, Invoice %>" />
        <dramcomb:Option ID="Option4" runat="server" Value="3" Text="<%$ Resources:SupplyTrack, Release %>" />
        <dramcomb:Option ID="Option5" runat="server" Value="4" Text="<%$ Resources:SupplyTrack, BLHouse %>" />
        <dramcomb:Option ID="Option6" runat="server" Value="5" Text="<%$ Resources:SupplyTrack, YMSReception %>" />
        <dramcomb:Option ID="Option7" runat="server" Value="6" Text="<%$ Resources:SupplyTrack, WMSReception %>" />
        <dramcomb:Option ID="Option8" runat="server" Value="7" Text="<%$ Resources:SupplyTrack, Pediment %>" />
        <dramcomb:Option ID="Option9" runat="server" Value="8" Text="<%$ Resources:SupplyTrack, CargoRelease %>" />
        <dramcomb:Option ID="Option10" runat="server" Value="9" Text="<%$ Resources:SupplyTrack, Withdrawal %>" />
        <dramcomb:Option ID="Option11" runat="server" Value="10" Text="<%$ Resources:SupplyTrack, SCMInvoice %>" />
        <dramcomb:Option ID="Option12" runat="server" Value="11" Text="<%$ Resources:SupplyTrack, BLMaster %>" />
    </dramcomb:Combobox>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <uc:SupplyTrackSearchOrder ID="soOrder" runat="server" OnValidated="soOrder_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="siInvoice" runat="server" OnValidated="siInvoice_Validated" />
    BL <uc:SupplyTrackSearchBL ID="sbBL" runat="server" OnValidated="sbBL_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reception %>" /> <uc:SupplyTrackSearchWMSReception ID="srReception" runat="server" OnValidated="srReception_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, YMSReception %>" /> <uc:SupplyTrackSearchYMSReception ID="syYMSReception" runat="server" OnValidated="syYMSReception_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /> <uc:SupplyTrackSearchCargoRelease ID="scCargoRelease" runat="server" OnValidated="scCargoRelease_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <uc:SupplyTrackSearchPedimento ID="spPedimento" runat="server" OnValidated="spPedimento_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Release %>" /> <uc:SupplyTrackSearchRelease ID="srRelease" runat="server" OnValidated="srRelease_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Withdrawal %>" /> <uc:SupplyTrackSearchWWithdrawal ID="swWithdrawal" runat="server" OnValidated="swWithdrawal_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLMaster %>" /> <uc:SupplyTrackSearchBLMaster ID="sbBLMaster" runat="server" OnValidated="sbBLMaster_Validated" />
    <asp:Label ID="lblComment" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comment %>" /> <asp:TextBox ID="txtComment" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutdatedPackaging %>" /> <asp:CheckBox ID="chbOutdatedPackaging" runat="server" />
    <asp:Button ID="btnAddComment" Text="<%$ Resources:SupplyTrack, AddComment %>" runat="server" OnClick="btnAddComment_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <div id="divHere" runat="server"></div>
    <asp:GridView ID="grdComments" runat="server" AutoGenerateColumns="false" OnRowCommand="grdComments_RowCommand" OnRowDataBound="grdComment_RowDataBound">
        <Columns><asp:TemplateField><ItemTemplate><asp:Button ID="btnDeleteComment" runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" CommandArgument='<%# Eval("IdComment") %>' OnClick="btnDeleteComment_Click" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <asp:BoundField DataField="Login" HeaderText="<%$ Resources:SupplyTrack, User %>" />
            <asp:BoundField DataField="CommentText" HeaderText="<%$ Resources:SupplyTrack, Comment %>" />
            <asp:BoundField DataField="DocumentNumber" HeaderText="<%$ Resources:SupplyTrack, DocumentNumber %>" />
            <asp:CheckBoxField DataField="OutdatedPackaging" HeaderText="<%$ Resources:SupplyTrack, OutdatedPackaging %>" />
        </Columns>
    </asp:GridView>
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrors" runat="server" />
</asp:Content>
