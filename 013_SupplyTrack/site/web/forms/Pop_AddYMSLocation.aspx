<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddYMSLocation" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_AddYMSLocation (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpAddConfigurationYMS" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblExceptions" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:HiddenField ID="idLocation" runat="server" />
    <asp:HiddenField ID="lstYMSLocation" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblParentLocation" runat="server" />
    <asp:TextBox ID="txtParentLocation" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredtxtLocation" runat="server" ControlToValidate="txtParentLocation" ValidationGroup="Apply" Text="*" />
    <asp:Label ID="lblCanReceive" runat="server" />
    <asp:CheckBox ID="chkCanReceive" runat="server" />
    <asp:Label ID="lblCode" runat="server" />
    <asp:TextBox ID="txtCode" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredtxtCode" runat="server" ControlToValidate="txtCode" ValidationGroup="Apply" Text="*" />
    <asp:Label ID="lblAutomaticGeneration" runat="server" />
    <asp:Label ID="lblERPCode" runat="server" />
    <asp:TextBox ID="txtERPCode" runat="server" />
    <div id="divGenerationLabel" runat="server"></div>
    <asp:Label ID="lblSubffix" runat="server" />
    <div id="divGenerationText" runat="server"></div>
    <asp:TextBox ID="txtRangeA" runat="server" />
    <asp:Label ID="lblTo" runat="server" />
    <asp:TextBox ID="txtRangeB" runat="server" />
    <ajax:MaskedEditExtender ID="vldRangeA" runat="server" TargetControlID="txtRangeA" />
    <ajax:MaskedEditExtender ID="vldRangeB" runat="server" TargetControlID="txtRangeB" />
    <asp:RequiredFieldValidator ID="rfvRangeA" runat="server" ControlToValidate="txtRangeA" ValidationGroup="Copy" Text="*" />
    <asp:RequiredFieldValidator ID="rfvRangeB" runat="server" ControlToValidate="txtRangeB" ValidationGroup="Copy" Text="*" />
    <asp:Label ID="lblDescription" runat="server" />
    <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredtxtDescription" runat="server" ControlToValidate="txtDescription" ValidationGroup="Apply" Text="*" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" ValidationGroup="Apply" />
    <asp:Button ID="btnCreateCopy" Text="<%$ Resources:SupplyTrack, CreateCopy %>" runat="server" OnClick="btnCreateCopy_Click" CausesValidation="false" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <asp:Panel ID="pnlTrvLocation" runat="server" />
    <asp:Literal ID="treYMSLocation" runat="server" />
    <asp:Label ID="lblHeaderMessages" runat="server" />
    <asp:Button ID="btnPostBack" runat="server" OnClick="btnPostBack_Click" />
    <%-- a node of the tree picked: btnPostBack_Click takes its id --%>
    <script type="text/javascript">$(document).on('click', '.ob_tree li', function (e) { e.stopPropagation(); __doPostBack('ctl00$ContentPlaceHolder1$btnPostBack', this.id); });</script>
    <asp:HiddenField ID="hdnIdYMSLocation" runat="server" />
    <asp:HiddenField ID="hdnIdYMSCode" runat="server" />
    <asp:HiddenField ID="hdnIsUpdate" runat="server" />
    <asp:HiddenField ID="hdnIdYMSLocationP" runat="server" />
    <uc:ModalProgress ID="ModalProgress" runat="server" />
</asp:Content>
