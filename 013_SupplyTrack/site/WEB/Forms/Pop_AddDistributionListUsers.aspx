<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/WEB/Masters/pop_MasterDefault.Master" Inherits="SupplyTrack.WEB.Forms.Pop_AddDistributionListUsers" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%-- Pop_AddDistributionListUsers (?IdDistributionList=N, from Pag_DistributionList): pick a company (and a profile), tick
     its users and add them to the list --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <span id="lblTitle" runat="server"></span>
    <table>
        <tr><td><asp:Label ID="lblCompany" Text="<%$ Resources:SupplyTrack, Company %>" runat="server" /></td>
            <td><uc:SupplyTrackAutocompleteAdd ID="acCompany" runat="server" WebServiceType="Company" OnSelect="acCompany_Select" /></td></tr>
        <tr><td><asp:Label ID="lblProfile" runat="server" /></td>
            <td><asp:UpdatePanel ID="upProfile" runat="server"><ContentTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Profile %>" /> <asp:DropDownList ID="ddlProfile" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlProfile_Change" />
            </ContentTemplate></asp:UpdatePanel></td></tr>
    </table>
    <asp:UpdatePanel ID="upResults" runat="server"><ContentTemplate>
        <asp:Label ID="lblMessage" runat="server" Visible="false" />
        <asp:GridView ID="grdUsers" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" Visible="false"
            OnPageIndexChanging="grdUsers_PageIndexChanging">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate><asp:CheckBox ID="chkHeaderSelect" runat="server" /></HeaderTemplate>
                    <ItemTemplate><asp:CheckBox ID="cbSelect" runat="server" /><asp:Label ID="lblLogin" runat="server" Text='<%# Eval("Login") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
                <asp:BoundField DataField="Email" HeaderText="<%$ Resources:SupplyTrack, EMail %>" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, UserGroup %>" DataField="UserGroup" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblQtyUsers" runat="server" />
        <asp:Button ID="btnAdd" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAdd_Click" Visible="false" CausesValidation="false" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
