<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailManually" %>
<%@ Register TagPrefix="uc" TagName="ServiceDetailCommonControl" Src="~/WEB/UserControls/ServiceDetailCommonControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnIdInvoiceDetailService" runat="server" />
    <asp:HiddenField ID="hdnSupCustSameCountry" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:HiddenField ID="hdnInvoiceDate" runat="server" />
    <uc:ServiceDetailCommonControl ID="common" runat="server" />
    <table id="tableContract" runat="server"><tr><td></td></tr></table>
    <asp:TextBox ID="txtAddContract" runat="server" />
    <asp:TextBox ID="txtIdContract" runat="server" />
    <asp:CustomValidator ID="customValidatorIdContract" runat="server" />
    <asp:HiddenField ID="hdnAddIdContract" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" />
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAddAndClose" runat="server" />
    <asp:Button ID="btnAddAndClearFields" runat="server" />
    <asp:UpdatePanel ID="udpAuxiliar" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnContract" runat="server" OnClick="btnContract_Click" />
</asp:Content>
