<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_UnblockOperation" %>
<%-- Pag_UnblockOperation: pick a document type; its locked operation data show in the grid; untick a row's box (or tick
     it) and apply. hdnSelected carries "IdOperationData,Blocked|" of each changed row, as the boxes' script writes it;
     grdOperationData_DataBound ticks the boxes of the locked rows. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Label ID="Label1" runat="server" AssociatedControlID="cbmDocumentType" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentType %>" /> <asp:DropDownList ID="cbmDocumentType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="changed_DropDown" />
    <asp:UpdatePanel ID="udpData" runat="server"><ContentTemplate>
    <asp:Label ID="lblTitleGrid" runat="server" />
    <ogrid:Grid ID="grdOperation" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdOperationData_DataBound">
        <Columns>
            <ogrid:Column DataField="IdOperationData" Visible="false" />
            <ogrid:Column DataField="StatusOperationData" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
            <ogrid:Column DataField="DocumentNumber" HeaderText="<%$ Resources:SupplyTrack, DocumentNumber %>" />
            <ogrid:Column DataField="ModelNumber" HeaderText="<%$ Resources:SupplyTrack, ModelNumber %>" />
            <ogrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <ogrid:Column DataField="Qty" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <ogrid:Column DataField="PUM" HeaderText="<%$ Resources:SupplyTrack, PUM %>" />
            <ogrid:Column DataField="Requirement" HeaderText="<%$ Resources:SupplyTrack, Requirement %>" />
            <ogrid:Column HeaderText="<%$ Resources:SupplyTrack, LockDate %>" DataField="LockDate" />
            <ogrid:Column Visible="false" DataField="IdOperationData" />
            <ogrid:Column DataField="StatusOperationData" HeaderText="<%$ Resources:SupplyTrack, Status %>">
                <TemplateSettings TemplateId="StatusOperationData" />
            </ogrid:Column>
        </Columns>
        <Templates>
            <ogrid:GridTemplate ID="StatusOperationData" runat="server">
                <Template><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="ctrCheckBox" runat="server" onclick="unblockMark(this)" /></Template>
            </ogrid:GridTemplate>
        </Templates>
    </ogrid:Grid>
    <asp:Label ID="lblErrors" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" Enabled="false" />
    <asp:HiddenField ID="hdnSelected" runat="server" />
    <asp:HiddenField ID="hdnMaxSelected" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <script type="text/javascript">
        // a box ticked or unticked: its row's id (the hidden id column, which the grid keeps in the row's record) and its new state go in hdnSelected
        function unblockMark(box) {
            var row = box.parentNode.parentNode.parentNode;
            while (row && row.tagName !== 'TR') row = row.parentNode;
            var id = new URLSearchParams(row.getAttribute('data-record')).get('IdOperationData');
            var field = document.getElementById('<%= hdnSelected.ClientID %>');
            field.value = field.value.replace(new RegExp('(^|\\|)' + id + ',(True|False)\\|'), '$1') + id + ',' + (box.checked ? 'True' : 'False') + '|';
        }
    </script>
</asp:Content>
