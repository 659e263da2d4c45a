<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_DischargeOnline" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%-- Pag_DischargeOnline (module 06): the company's export invoices to discharge (by customer, final destination and
     pending only); the checked ones, each with its destination type (N national, F foreign), are discharged against
     the import pedimentos through the bill of materials with the chosen discharge scenario (DischargeEngine). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h1 id="lblTitle" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OnlineDischarge %>" /></h1>
    <table>
        <tr><td><asp:Label ID="lblCustomer" Text="<%$ Resources:SupplyTrack, Customer %>" runat="server" /></td><td><uc:SupplyTrackAutocompleteAdd ID="acCustomerReq" runat="server" WebServiceType="Customer" /></td></tr>
        <tr><td><asp:Label ID="lblFinalDestination" runat="server" Text="<%$ Resources:SupplyTrack, FinalDestination %>" /></td><td>
            <asp:RadioButton ID="rdbFinalDestinationAll" runat="server" GroupName="FinalDestination" Checked="true" Text="<%$ Resources:SupplyTrack, All %>" />
            <asp:RadioButton ID="rdbFinalDestinationNational" runat="server" GroupName="FinalDestination" Text="<%$ Resources:SupplyTrack, National %>" />
            <asp:RadioButton ID="rdbFinalDestinationForeign" runat="server" GroupName="FinalDestination" Text="<%$ Resources:SupplyTrack, Foreign %>" />
            <asp:RadioButton ID="rdbFinalDestinationNone" runat="server" GroupName="FinalDestination" Text="<%$ Resources:SupplyTrack, NotDefined %>" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OnlyPendingInvoices %>" /></td><td><asp:CheckBox ID="chkOnlyPendingInvoices" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnSearch" runat="server" Text="<%$ Resources:SupplyTrack, Search %>" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:GridView ID="grdDischargeInvoices" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
        OnPageIndexChanging="grdDischargeInvoices_PageIndexChanging" OnRowDataBound="grdDischargeInvoices_RowDataBound">
        <Columns>
            <%-- lblInvoice keeps the invoice's id, which the discharge reads (btnDischargeScenario_Click); the number is the next column --%>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbDischarge" runat="server" /><asp:Label ID="lblInvoice" runat="server" Text='<%# Eval("IdFactura") %>' style="display:none" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="CurrentQuantity" HeaderText="<%$ Resources:SupplyTrack, CurrentQty %>" />
            <asp:TemplateField><ItemTemplate>
                <asp:RadioButtonList ID="rblDestinyType" runat="server" RepeatDirection="Horizontal">
                    <asp:ListItem Value="N" Text="<%$ Resources:SupplyTrack, National %>" /><asp:ListItem Value="F" Text="<%$ Resources:SupplyTrack, Foreign %>" />
                </asp:RadioButtonList>
                <asp:RequiredFieldValidator ID="rfvDestinyType" runat="server" ControlToValidate="rblDestinyType" Enabled="false" Text="*" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <script type="text/javascript">function ValidSelections(cb, rfv) { if (typeof ValidatorEnable == 'function') ValidatorEnable(rfv, cb.checked); }</script>
    <table>
        <tr id="trDischarge" runat="server" visible="false"><td>
            <asp:Label ID="lblDischargeScenario" runat="server" Text="<%$ Resources:SupplyTrack, DischargeScenarioLbl %>" />
            <asp:DropDownList ID="ddlDischargeScenario" runat="server" />
            <asp:CompareValidator ID="cvDischargeScenario" runat="server" ControlToValidate="ddlDischargeScenario" Operator="NotEqual" ValueToCompare="0" Text="*" />
            <asp:Button ID="btnDischargeScenario" runat="server" Text="<%$ Resources:SupplyTrack, Apply %>" OnClick="btnDischargeScenario_Click" />
        </td></tr>
    </table>
    <asp:Label ID="lblMessage" runat="server" />
    <div id="dvRepeater" runat="server"></div>
</asp:Content>
