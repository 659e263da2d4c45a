<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ConsumerPriceIndex" %>
<%@ Register TagPrefix="uc" TagName="NumberField" Src="~/WEB/UserControls/NumberField.ascx" %>
<%@ Register TagPrefix="uc" TagName="MonthYearSelector" Src="~/WEB/UserControls/MonthYearSelector.ascx" %>
<%-- Pag_ConsumerPriceIndex (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="action_go_new" />
    <asp:Button ID="btnGoSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" Visible="false" CausesValidation="false" OnClick="action_go_search" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" CausesValidation="false" OnClick="action_clear" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cmbCountry" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCmbCountry" runat="server" ControlToValidate="cmbCountry" Text="*" />
    <asp:Label ID="lblValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Value %>" /> <uc:NumberField ID="ctlValue" runat="server" />
    <asp:Label ID="lblMonthYear" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MonthYear %>" /> <uc:MonthYearSelector ID="ctlMonthYear" runat="server" />
    <asp:Label ID="lblSurchargeValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Surcharge %>" /> <uc:NumberField ID="ctlSurcharge" runat="server" />
    <asp:Label ID="lblExtension" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Extension %>" /> <uc:NumberField ID="ctlExtension" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="action_search" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" Visible="false" OnClick="action_apply" />
    <asp:Button ID="btnApply2" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" Visible="false" OnClick="action_apply2" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" Visible="false" CausesValidation="false" OnClientClick="__doPostBack('', 'action_delete'); return false;" />
    <asp:Panel ID="pnlResults" runat="server" Visible="false">
    <asp:Label ID="lblResultsCount" runat="server" />
    <asp:GridView ID="grdResults" runat="server" AutoGenerateColumns="false" OnRowCommand="grdResults_RowCommand">
        <Columns><asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" CommandName="action_edit" CommandArgument='<%# Eval("IdConsumerPriceIndex") %>' CausesValidation="false" Text="<%$ Resources:SupplyTrack, Edit %>" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="CountryName" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
        <asp:BoundField DataField="Month" HeaderText="<%$ Resources:SupplyTrack, Month %>" />
        <asp:BoundField DataField="Year" HeaderText="<%$ Resources:SupplyTrack, Year %>" />
        <asp:BoundField DataField="Value" HeaderText="<%$ Resources:SupplyTrack, Value %>" /></Columns>
    </asp:GridView>
    </asp:Panel>
    <asp:Label ID="lblErrorMessage" runat="server" />
</asp:Content>
