<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MilestoneConfigurationDescription" %>
<%-- Pag_MilestoneConfigurationDescription (module 18): the milestones' descriptions for a supplier (inbound) or customer
     (outbound) picked in the box: each row edited to the supplier's own description or the company's. The row's Update (the command field's: Mono's grid takes
     an Update button's CommandArgument as the row's index) applies it; btnApplyItem only carries the milestone's id. --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeOperation %>" /> <asp:RadioButtonList ID="rblTipoOperacion" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblTipoOperacion_Changed"><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Inbound %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Outbound %>" /></asp:RadioButtonList>
    <asp:Label ID="lblSupplierCustomer" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acSupplierCustomer" runat="server" OnSelect="SearchbySupplierCustomer" />
    <asp:Label ID="lblMessageInoundOutBound" runat="server" />
    <table><tr id="trGridEditDescriptions" runat="server"><td>
    <asp:UpdatePanel ID="UpdateGridItems" runat="server"><ContentTemplate>
    <asp:GridView ID="grdDescriptions" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnRowDataBound="grdDescriptions_Databound" OnRowEditing="grdDescriptions_RowEditing" OnRowCancelingEdit="grdDescriptions_RowCancelingEdit" OnRowUpdating="grdDescriptions_RowUpdating" OnPageIndexChanging="grdDescriptions_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Milestone %>"><ItemTemplate><asp:Label ID="lblMilestone" runat="server" /><asp:Label ID="lblIdMilestoneConfigCustom" runat="server" Visible="false" /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lblMilestoneEdit" runat="server" /><asp:Label ID="lblIdMilestoneConfigCustomEdit" runat="server" Visible="false" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SameAsCompany %>"><ItemTemplate><asp:CheckBox ID="chkSameAsCompany" runat="server" /></ItemTemplate>
                <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SameAsCompany %>" /> <asp:CheckBox ID="chkSameAsCompanyEdit" runat="server" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><asp:Label ID="lblDescription" runat="server" /></ItemTemplate>
                <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescription" runat="server" />
                    <asp:Button ID="btnApplyItem" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" CommandArgument='<%# Eval("IdMilestoneConfig") %>' Visible="false" /></EditItemTemplate></asp:TemplateField>
            <asp:CommandField ShowEditButton="true" HeaderText="<%$ Resources:SupplyTrack, Options %>" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        </Columns>
    </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
    </td></tr></table>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function GetBaseDescription(idMilestoneConfig, txtId, chkId) {
    if (document.getElementById(chkId).checked)
        stPageMethod('GetBaseDescription', { idMilestoneConfig: parseInt(idMilestoneConfig, 10) }, function (description) { document.getElementById(txtId).value = description; });
    return true;
}
function SetCheckBox(txtId, chkId) { document.getElementById(chkId).checked = false; return true; }
</script>
</asp:Content>
