<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_MilestoneResponsibles" %>
<%-- Pop_MilestoneResponsibles (module 18): the responsibles of a milestone (?IdMilestoneConfig=N[&IdSupplierCustomer=N]):
     a user picked in the footer (or, with none yet, the empty row) is added; a row's delete button removes it. --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteUserEmail" Src="~/WEB/UserControls/SupplyTrackAutoCompleteUserEmail.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:Label ID="lblErrorMessage" runat="server" />
    <asp:GridView ID="grdResponsibles" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnSelectedIndexChanging="grdResponsibles_SelectedIndexChanging" OnRowDeleting="grdResponsibles_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, User %>">
                <ItemTemplate><asp:Label ID="lblIdMilestoneResponsible" runat="server" Text='<%# Eval("IdMilestoneResponsible") %>' /> <%# Eval("Login") %></ItemTemplate>
                <FooterTemplate><uc:SupplyTrackAutoCompleteUserEmail ID="txtUser" runat="server" WebServiceType="UserAndEmail" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:Button ID="btnDelete" runat="server" CommandName="Delete" Text="X" /></ItemTemplate>
                <FooterTemplate><asp:Button ID="btnAdd" runat="server" CommandName="Select" Text="+" /></FooterTemplate>
            </asp:TemplateField>
        </Columns>
        <EmptyDataTemplate>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FirstUser %>" /> <uc:SupplyTrackAutoCompleteUserEmail ID="txtFirstUser" runat="server" WebServiceType="UserAndEmail" />
            <asp:Button ID="btnAddNewItem" runat="server" Text="+" OnClick="btnAddNewItem_Click" />
        </EmptyDataTemplate>
    </asp:GridView>
</asp:Content>
