<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailManually" %>
<%-- Pop_ServiceDetailManually (module 11): a service line typed by hand on an invoice (?IdInvoice=), with its taxes. --%>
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
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AddContract %>" /> <asp:TextBox ID="txtAddContract" runat="server" />
    <asp:TextBox ID="txtIdContract" runat="server" Text="-1" Visible="false" />
    <asp:CustomValidator ID="customValidatorIdContract" runat="server" Text="*" />
    <asp:HiddenField ID="hdnAddIdContract" runat="server" Value="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnAddAndClearFields" Text="<%$ Resources:SupplyTrack, AddAndClearFields %>" runat="server" OnClick="btnAdd_Click" />
    <asp:UpdatePanel ID="udpAuxiliar" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnContract" Text="<%$ Resources:SupplyTrack, Contract %>" runat="server" OnClick="btnContract_Click" />
</asp:Content>
