<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_DistributionList" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteUserEmail" Src="~/WEB/UserControls/SupplyTrackAutoCompleteUserEmail.ascx" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.WEB.Controls" Assembly="SupplyTrack" %>
<%-- Pag_DistributionList: search the company's distribution lists (trSearch), create one (trNew, ?New=True) or edit one and
     its recipients (trEdit, ?IdDistributionList=N): a recipient is added in the grid's footer (a user or an e-mail), or
     many users at once with Pop_AddDistributionListUsers, which posts back "Refresh" when it saved them. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnSearchDistributionLists" Text="<%$ Resources:SupplyTrack, SearchDistributionLists %>" runat="server" OnClick="btnSearchDistributionLists_Click" CausesValidation="false" Visible="false" />
    <asp:Button ID="btnReload" runat="server" OnClick="btnReload_Click" CausesValidation="false" Visible="false" />
    <table width="100%">
        <tr id="trSearch" runat="server"><td>
            <asp:UpdatePanel ID="UpdatePanelSearch" runat="server"><ContentTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtName" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescription" runat="server" />
                <input type="radio" id="rdbYes" runat="server" name="rdbActive" checked="true" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Yes %>" />
                <input type="radio" id="rdbNo" runat="server" name="rdbActive" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, No %>" />
                <input type="radio" id="rdbAll" runat="server" name="rdbActive" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, All %>" />
                <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
                <table><tr id="trGridResults" runat="server" visible="false"><td>
                    <asp:GridView ID="grdDistributionLists" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
                        DataKeyNames="IdDistributionList" OnRowDataBound="grdDistributionLists_DataBound"
                        OnPageIndexChanging="grdDistributionLists_PageIndexChanging" OnRowCommand="grdDistributionLists_RowCommand">
                        <Columns>
                            <asp:BoundField DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
                            <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
                            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>"><ItemTemplate><asp:Label ID="lblActive" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Edit %>"><ItemTemplate><asp:LinkButton ID="lnkEdit" runat="server" CommandName="EditDistributionList"
                                CommandArgument='<%# Eval("IdDistributionList") %>' CausesValidation="false" Text='<%# Eval("Name") %>' /></ItemTemplate></asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                </td></tr></table>
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr id="trNew" runat="server" visible="false"><td>
            <asp:UpdatePanel ID="UpdatePanelCreate" runat="server" UpdateMode="Conditional"><ContentTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtNewName" runat="server" />
                <asp:RequiredFieldValidator ID="rfvtextNewName" runat="server" ControlToValidate="txtNewName" Text="*" ValidationGroup="New" />
                <asp:Label ID="lblValidNewName" runat="server" />
                <asp:CheckBox ID="chkCompany" Text="<%$ Resources:SupplyTrack, Company %>" runat="server" AutoPostBack="true" OnCheckedChanged="chkCompany_Checked" />
                <asp:DropDownList ID="ddlCompanies" runat="server" Visible="false" />
                <asp:CheckBox ID="chkProfile" runat="server" AutoPostBack="true" OnCheckedChanged="chkProfile_Checked" Visible="false" />
                <span id="lblProfile" runat="server" visible="false"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Profile %>" /></span>
                <asp:DropDownList ID="ddlProfiles" runat="server" Visible="false" />
                <asp:Button ID="btnCreateList" Text="<%$ Resources:SupplyTrack, CreateList %>" runat="server" OnClick="btnCreateList_Click" ValidationGroup="New" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr id="trEdit" runat="server" visible="false"><td>
            <asp:UpdatePanel ID="UpdatePanelEdit" runat="server" UpdateMode="Conditional"><ContentTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtEditName" runat="server" />
                <asp:RequiredFieldValidator ID="rfvtxtEditName" runat="server" ControlToValidate="txtEditName" Text="*" ValidationGroup="Edit" />
                <asp:Label ID="lblValidEditName" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtEditDescription" runat="server" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" />
                <asp:Button ID="btnApplyEdit" Text="<%$ Resources:SupplyTrack, ApplyEdit %>" runat="server" OnClick="btnApplyEdit_Click" ValidationGroup="Edit" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr id="trGridEditResults" runat="server" visible="false"><td>
            <asp:UpdatePanel ID="UpdateGridItems" runat="server"><ContentTemplate>
                <asp:Label ID="lblMessage" runat="server" Visible="false" />
                <st:RowIndexGridView ID="grdDistributionListsItems" runat="server" ClientIDMode="AutoID" AutoGenerateColumns="false" ShowFooter="true" AllowPaging="true" PageSize="20"
                    DataKeyNames="IdDistributionItem" OnRowDataBound="grdDistributionListsItems_Databound"
                    OnRowEditing="grdDistributionListItems_RowEditing" OnRowCancelingEdit="grdDistributionListItems_RowCancelingEdit"
                    OnRowUpdating="grdDistributionListItems_RowUpdating" OnRowDeleting="grdDistributionListsItems_RowDeleting"
                    OnPageIndexChanging="grdDistributionListsItems_PageIndexChanging" OnSelectedIndexChanging="grdDistributionListsItems_SelectedIndexChanging">
                    <Columns>
                        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Recipient %>">
                            <ItemTemplate><asp:Label ID="lblRecipient" runat="server" /></ItemTemplate>
                            <EditItemTemplate><uc:SupplyTrackAutoCompleteUserEmail ID="txtAutoCompEditRecipient" runat="server" WebServiceType="UserAndEmail" /></EditItemTemplate>
                            <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Recipient %>" /> <uc:SupplyTrackAutoCompleteUserEmail ID="txtAutoCompAddRecipient" runat="server" WebServiceType="UserAndEmail" /></FooterTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>">
                            <ItemTemplate><asp:Label ID="lblActiveItem" runat="server" /></ItemTemplate>
                            <EditItemTemplate><asp:DropDownList ID="ddlActiveItem" runat="server"><asp:ListItem Value="1" Text="&#10003;" /><asp:ListItem Value="0" Text="&#10007;" /></asp:DropDownList></EditItemTemplate>
                            <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:DropDownList ID="ddlAddActiveItem" runat="server"><asp:ListItem Value="1" Text="&#10003;" /><asp:ListItem Value="0" Text="&#10007;" /></asp:DropDownList></FooterTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Options %>">
                            <ItemTemplate><asp:Button ID="btnEditItem" runat="server" CommandName="Edit" CausesValidation="false" Text="&#9998;" />
                                <asp:Button ID="btnDeleteItem" runat="server" CommandName="Delete" CommandArgument='<%# Eval("IdDistributionItem") %>' CausesValidation="false" Text="&#10007;" /></ItemTemplate>
                            <EditItemTemplate><asp:Button ID="btnApplyItem" runat="server" CommandName="Update" CommandArgument='<%# Eval("IdDistributionItem") %>' CausesValidation="false" Text="&#10003;" />
                                <asp:Button ID="btnCancelItem" runat="server" CommandName="Cancel" CausesValidation="false" Text="&#8617;" /></EditItemTemplate>
                            <FooterTemplate><asp:Button ID="btnAddItem" runat="server" CommandName="Select" CausesValidation="false" Text="+" /></FooterTemplate>
                        </asp:TemplateField>
                    </Columns>
                </st:RowIndexGridView>
                <input type="button" id="btnOpenPopUsers" runat="server" value="+" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
    </table>
    <asp:Panel ID="pnlPopup" runat="server" style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <script type="text/javascript">
        // the users' popup of the list being edited; when it saves, it posts back "Refresh" to this page
        var popUsers = document.getElementById('<%= btnOpenPopUsers.ClientID %>');
        if (popUsers) popUsers.onclick = function () {
            window.open('Pop_AddDistributionListUsers.aspx?IdDistributionList=<%= IdDistributionList %>', 'AddDistributionListUsers', 'width=800,height=600,scrollbars=yes,resizable=yes');
        };
    </script>
</asp:Content>
