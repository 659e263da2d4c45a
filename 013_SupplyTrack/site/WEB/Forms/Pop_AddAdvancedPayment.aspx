<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddAdvancedPayment" %>
<%-- Pop_AddAdvancedPayment (module 19): the plainest markup binding the controls and handlers its code-behind uses; the
     invoice's advance payments (?value=IdFactura) in a grid whose rows the code reads: the empty grid's first row
     (txtFirstReference, txtFirstQuantity, btnAddFirstRecord), the row in edit (txtEditReference, txtEditQuantity) and the
     footer (txtAddReference, txtAddQuantity), the commands EditRow (row index), UpdateRow and DeleteRow (the payment's id),
     CancelEdit and InsertRow. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblErrors" runat="server" />
    <asp:GridView ID="grdAdvancedPayments" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdAdvancedPayment"
        OnRowEditing="grdAdvancedPayments_RowEditing" OnRowCancelingEdit="grdAdvancedPayments_RowCancelingEdit" OnRowCommand="grdAdvancedPayments_RowCommand">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Reference %>">
                <ItemTemplate><%# Eval("Reference") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtEditReference" runat="server" Text='<%# Eval("Reference") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtAddReference" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>">
                <ItemTemplate><%# Eval("Quantity") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtEditQuantity" runat="server" Text='<%# Eval("Quantity") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtAddQuantity" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Date %>">
                <ItemTemplate><%# Eval("Date", "{0:d}") %></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:LinkButton ID="lnkEdit" runat="server" CommandName="EditRow" CommandArgument='<%# Container.DataItemIndex %>' Text="<%$ Resources:SupplyTrack, Edit %>" />
                    <asp:LinkButton ID="lnkDelete" runat="server" CommandName="DeleteRow" CommandArgument='<%# Eval("IdAdvancedPayment") %>' Text="<%$ Resources:SupplyTrack, Delete %>" />
                </ItemTemplate>
                <EditItemTemplate>
                    <asp:LinkButton ID="lnkUpdate" runat="server" CommandName="UpdateRow" CommandArgument='<%# Eval("IdAdvancedPayment") %>' Text="<%$ Resources:SupplyTrack, Update %>" />
                    <asp:LinkButton ID="lnkCancel" runat="server" CommandName="CancelEdit" Text="<%$ Resources:SupplyTrack, Cancel %>" />
                </EditItemTemplate>
                <FooterTemplate><asp:LinkButton ID="lnkInsert" runat="server" CommandName="InsertRow" Text="<%$ Resources:SupplyTrack, Add %>" /></FooterTemplate>
            </asp:TemplateField>
        </Columns>
        <EmptyDataTemplate>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FirstReference %>" /> <asp:TextBox ID="txtFirstReference" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FirstQuantity %>" /> <asp:TextBox ID="txtFirstQuantity" runat="server" />
            <asp:Button ID="btnAddFirstRecord" runat="server" Text="<%$ Resources:SupplyTrack, Add %>" OnClick="btnAddFirstRecord_OnClick" />
        </EmptyDataTemplate>
    </asp:GridView>
    <asp:Label ID="lblTotalAdvancedPayment" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" />
<script type="text/javascript">
function ApplyAdvancedPayment() {
    var doc = window.opener && window.opener.document;
    var target = doc && (doc.getElementById(new URLSearchParams(location.search).get('controlClientId')) || doc.querySelector('[id$="txtAdvances"]'));
    if (target) target.value = document.querySelector('[id$="lblTotalAdvancedPayment"]').innerHTML;
    window.close();
}
</script>
</asp:Content>
