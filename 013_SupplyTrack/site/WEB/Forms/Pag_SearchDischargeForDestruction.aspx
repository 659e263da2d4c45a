<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchDischargeForDestruction" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- Pag_SearchDischargeForDestruction (module 06): the destructions by folio and dates; a row opens its discharge. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Label ID="lblTitleDischargeForDestruction" runat="server" />
    <asp:Button ID="btnNew" runat="server" Text="+" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClear" runat="server" Text="X" OnClick="ClearFilters" CausesValidation="false" />
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Folio %>" /></td><td><asp:TextBox ID="txtFolio" runat="server" />
            <asp:RequiredFieldValidator ID="rfvFolio" runat="server" ControlToValidate="txtFolio" Enabled="false" Text="*" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /></td><td>
            <asp:TextBox ID="txtInitialDate" runat="server" />
            <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="vldInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" Text="*" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
            <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="vldEndDate" runat="server" ControlExtender="meeEndDate" ControlToValidate="txtEndDate" Text="*" /></td></tr>
    </table>
    <asp:Button ID="btnSearch" runat="server" Text="<%$ Resources:SupplyTrack, Search %>" OnClick="btnSearch_Click" />
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:GridView ID="grdDischargeForDestruction" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdDischargeForDestruction_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Folio %>"><ItemTemplate><asp:LinkButton ID="lkbSelect" runat="server" OnClick="lkbSelect_Click" CausesValidation="false" Text='<%# Eval("Folio") %>' CommandArgument='<%# Eval("IdDestruction") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblDate" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="User" HeaderText="<%$ Resources:SupplyTrack, User %>" />
            <asp:CheckBoxField HeaderText="<%$ Resources:SupplyTrack, Discharged %>" DataField="Discharged" />
        </Columns>
    </asp:GridView>
</asp:Content>
