<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Pag_DischargesRollback" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%-- Pag_DischargesRollback (module 06): the discharged sales invoices (by number, dates, customer, supplier, type and
     currency); the checked ones have their discharges undone (DischargesOnlineBLL.RollbackDischarge). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <asp:UpdatePanel ID="pnlGeneral" runat="server"><ContentTemplate>
    <asp:Button ID="btnNewSearch" runat="server" Text="+" OnClick="btnNewSearch_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" runat="server" Text="X" OnClick="btnClearFields_Click" CausesValidation="false" />
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /></td><td><asp:TextBox ID="txtInvoiceNumber" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FromDate %>" /></td><td>
            <asp:TextBox ID="txtFromDate" runat="server" />
            <dramcale:Calendar ID="CalendarFromDate" runat="server" DatePickerMode="true" TextBoxId="txtFromDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <asp:CompareValidator ID="CompareFromDate" runat="server" ControlToValidate="txtFromDate" Operator="DataTypeCheck" Type="Date" Text="*" />
            <ajaxToolkit:MaskedEditExtender ID="MaskEditFromDate" runat="server" TargetControlID="txtFromDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidFromDate" runat="server" ControlExtender="MaskEditFromDate" ControlToValidate="txtFromDate" Text="*" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ToDate %>" /> <asp:TextBox ID="txtToDate" runat="server" />
            <dramcale:Calendar ID="CalendarToDate" runat="server" DatePickerMode="true" TextBoxId="txtToDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <asp:CompareValidator ID="CompareToDate" runat="server" ControlToValidate="txtToDate" ControlToCompare="txtFromDate" Operator="GreaterThanEqual" Type="Date" Text="*" />
            <ajaxToolkit:MaskedEditExtender ID="MaskedEditToDate" runat="server" TargetControlID="txtToDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidToDate" runat="server" ControlExtender="MaskedEditToDate" ControlToValidate="txtToDate" Text="*" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtCustomer" runat="server" WebServiceType="CustomerLocation" OnSelect="txtCustomer_Select" /></td>
            <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtSupplier" runat="server" OnSelect="txtSupplier_Select" WebServiceType="SupplierLocations" /></td></tr>
        <tr><td><asp:Label ID="lblNameCustomer" runat="server" /></td><td><asp:Label ID="lblNameSupplier" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblAddressCustomer" runat="server" /></td><td><asp:Label ID="lblAddressSupplier" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblLocationCustomer" runat="server" /></td><td><asp:Label ID="lblLocationSupplier" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceType %>" /> <asp:DropDownList ID="ddlTypeInvoice" runat="server" /></td><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="ddlCurrency" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnSearch" runat="server" Text="<%$ Resources:SupplyTrack, Search %>" OnClick="btnSearch_Click" />
    <table id="tblInvoice" runat="server" visible="false">
        <tr><td>
            <asp:GridView ID="grdSalesInvoices" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSalesInvoices_RowDataBound">
                <Columns>
                    <asp:TemplateField><ItemTemplate>
                        <asp:CheckBox ID="chkSelectItem" runat="server" />
                        <asp:HiddenField ID="hdfIdInvoice" runat="server" Value='<%# Eval("IdFactura") %>' />
                    </ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><a id="lknInvoice" runat="server"><%# Eval("NumeroFactura") %></a></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" />
                </Columns>
            </asp:GridView>
        </td></tr>
        <tr><td>
            <asp:Label ID="lblInvoiceReverted" runat="server" />
            <asp:Label ID="lblInvoiceNotReverted" runat="server" />
            <a id="lnkViewDetails" runat="server" visible="false" href="javascript:void(0)" onclick="dlgResultRollback.Open();"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ViewDetails %>" /></a>
            <asp:Button ID="btnApplyRollback" runat="server" Text="<%$ Resources:SupplyTrack, Apply %>" OnClick="btnApplyRollback_Click" Visible="false" />
        </td></tr>
    </table>
    <dramwind:Dialog ID="dlgResultRollback" runat="server">
        <asp:Panel ID="pnlResult" runat="server" />
    </dramwind:Dialog>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
