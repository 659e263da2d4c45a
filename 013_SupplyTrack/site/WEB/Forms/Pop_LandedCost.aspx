<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_LandedCost" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.WEB.Controls" Assembly="SupplyTrack" %>
<%-- Pop_LandedCost (module 19): the plainest markup binding the controls and handlers its code-behind uses. The invoice
     level grid's cells: 0 document (lkbDocument, and the house BLs of a master in grdBL), 1 document name, 2 value,
     3 accumulated value, 4 participant, 5 origin of the charge, 6 amount by origin, 7 supplier, 8 bill (lkbBill),
     9 payment type. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:UpdatePanel ID="updOptions" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:RadioButton ID="rdbByDocument" runat="server" GroupName="grpView" Checked="true" />
        <asp:RadioButton ID="rdbByConcept" runat="server" GroupName="grpView" AutoPostBack="true" OnCheckedChanged="rdbByConcept_CheckedChanged" />
        <asp:RadioButton ID="rdbInvoiceLevel" runat="server" GroupName="grpLevel" AutoPostBack="true" OnCheckedChanged="rdbInvoiceLevel_CheckedChanged" />
        <asp:RadioButton ID="rdbPartLevel" runat="server" GroupName="grpLevel" AutoPostBack="true" OnCheckedChanged="rdbPartLevel_CheckedChanged" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:UpdatePanel ID="updLandedCost" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <table id="tblInvoiceLevel" runat="server"><tr><td>
        <st:LiveRowsGridView ID="grdInvoiceLevel" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnPreRender="grdInvoiceLevel_PreRender" OnRowDataBound="grdInvoiceLevel_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Number %>">
                    <ItemTemplate>
                        <asp:LinkButton ID="lkbDocument" runat="server" Text='<%# Eval("Number") %>' />
                        <asp:Panel ID="foBL" runat="server">
                            <asp:GridView ID="grdBL" runat="server" Visible="false" AutoGenerateColumns="false" DataSource='<%# Eval("LstBL") %>' OnRowDataBound="grdBL_RowDataBound">
                                <Columns>
                                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, WaybillHeader %>"><ItemTemplate><asp:LinkButton ID="lkbDocument" runat="server" Text='<%# Eval("Guia1") %>' /></ItemTemplate></asp:TemplateField>
                                </Columns>
                            </asp:GridView>
                        </asp:Panel>
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="DocumentName" HeaderText="<%$ Resources:SupplyTrack, DocumentName %>" />
                <asp:BoundField DataField="Value" HeaderText="<%$ Resources:SupplyTrack, Value %>" DataFormatString="{0:N2}" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Accumulated %>" DataField="AccumulatedValue" DataFormatString="{0:N2}" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Participant %>" DataField="Participant" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, ChargeOrigin %>" DataField="OriginCharge" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, AmountByOrigin %>" DataField="AmountByOrigin" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="Supplier" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbBill" runat="server" Text='<%# Eval("InvoiceNumber") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="PaymentType" HeaderText="<%$ Resources:SupplyTrack, PaymentType %>" />
            </Columns>
        </st:LiveRowsGridView>
        <asp:GridView ID="grdFreightAnalysis" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdFreightAnalysis_RowDataBound">
            <Columns><asp:BoundField DataField="Type" HeaderText="<%$ Resources:SupplyTrack, Type %>" /></Columns>
        </asp:GridView>
    </td></tr></table>
    <table id="tblPartLevel" runat="server"><tr><td>
        <asp:GridView ID="grdInvoiceDetails" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdInvoiceDetails_RowDataBound">
            <Columns>
                <asp:BoundField DataField="PartNumber" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
                <asp:BoundField DataField="UnitPrice" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" DataFormatString="{0:N5}" />
                <asp:BoundField DataField="FinalUnitPrice" HeaderText="<%$ Resources:SupplyTrack, FinalUnitPrice %>" DataFormatString="{0:N5}" />
                <asp:BoundField DataField="PercentageIncrease" HeaderText="<%$ Resources:SupplyTrack, PercentageIncrease %>" DataFormatString="{0:P2}" />
                <asp:BoundField DataField="Currency" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
                <asp:TemplateField><ItemTemplate><asp:Button ID="btnChart" Text="<%$ Resources:SupplyTrack, Chart %>" runat="server" /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrors" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
