<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_LandedCostYear" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pag_LandedCostYear: the landed cost of a part in a year (its pedimentos' value and contributions per unit, by month),
     charted; the annual summary's unit-cost row opens Pop_LandedCostYearDetailChart. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" CausesValidation="false" OnClick="btnClearFields_Click" />
    <asp:Label ID="lblPart" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <uc:SupplyTrackAutocompleteAdd ID="acPart" runat="server" WebServiceType="Part" />
    <asp:Label ID="lblVendor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="acSupplier" runat="server" WebServiceType="Supplier" />
    <asp:Label ID="lblOrigin" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Origin %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="acOrigin" runat="server" WebServiceType="SupplierLocations" />
    <asp:Label ID="lblYear" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:DropDownList ID="ddlYear" runat="server" />
    <asp:CompareValidator ID="cvYear" runat="server" ControlToValidate="ddlYear" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" OnClick="btnSearch_Click" />
    <asp:Panel ID="pnlResult" runat="server" />
    <asp:GridView ID="grdLandedCost" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdLandedCost_RowDataBound">
        <Columns>
            <asp:BoundField DataField="CostDescription" HeaderText="<%$ Resources:SupplyTrack, CostDetails %>" />
            <asp:BoundField DataField="Jan" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="JanV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="Feb" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="FebV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="Mar" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="MarV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="Apr" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="AprV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="May" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="MayV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="Jun" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="JunV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="Jul" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="JulV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="Aug" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="AugV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="Sep" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="SepV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="Oct" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="OctV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="Nov" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="NovV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="Dec" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="DecV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
            <asp:BoundField DataField="GralAvg" HeaderText="<%$ Resources:SupplyTrack, Cost %>" /><asp:BoundField DataField="AvgV" HeaderText="<%$ Resources:SupplyTrack, Variation %>" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnExport" Text="<%$ Resources:SupplyTrack, Export %>" runat="server" OnClick="btnExport_Click" />
    <table><tr id="trCharts" runat="server"><td></td></tr></table>
    <dundcharwebc:Chart ID="chLandedCostYear" runat="server" />
    <asp:GridView ID="grdAnnualSummary" runat="server" AutoGenerateColumns="false" OnRowCreated="grdAnnualSummary_RowCreated" OnRowDataBound="grdAnnualSummary_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><%# Eval("Description") %> <asp:Button ID="btnCharts" Text="<%$ Resources:SupplyTrack, Charts %>" runat="server" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Cost" HeaderText="<%$ Resources:SupplyTrack, Cost %>" />
        </Columns>
    </asp:GridView>
    <asp:HiddenField ID="hdnTotalParts" runat="server" />
    <asp:HiddenField ID="hdnUnitCost" runat="server" />
</asp:Content>
