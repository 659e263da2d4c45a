<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_RAOCE" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_RAOCE (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:Label ID="lblStartDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtStartDate" runat="server" />
    <dramcale:Calendar ID="calStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeStartDate" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblEndDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <asp:GridView ID="gvSummary" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="TotalUSDValue" HeaderText="<%$ Resources:SupplyTrack, TotalUSDValue %>" /><asp:BoundField DataField="TotalCommercialValue" HeaderText="<%$ Resources:SupplyTrack, TotalCommercialValue %>" /><asp:BoundField DataField="TotalTaxesPaid" HeaderText="<%$ Resources:SupplyTrack, TotalTaxesPaid %>" /><asp:BoundField DataField="TotalAddedValue" HeaderText="<%$ Resources:SupplyTrack, TotalAddedValue %>" /></Columns></asp:GridView>
    <asp:GridView ID="gvReport" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="Company" HeaderText="<%$ Resources:SupplyTrack, Company %>" /><asp:BoundField DataField="Patent" HeaderText="<%$ Resources:SupplyTrack, Patent %>" /><asp:BoundField DataField="PedimentoNumber" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" /><asp:BoundField DataField="Custom" HeaderText="<%$ Resources:SupplyTrack, Customs %>" /><asp:BoundField DataField="PedimentoCode" HeaderText="<%$ Resources:SupplyTrack, ClavePedimento %>" /><asp:BoundField DataField="PedimentoPaymentDate" HeaderText="<%$ Resources:SupplyTrack, PaymentDate %>" DataFormatString="{0:d}" /><asp:BoundField DataField="PedimentoType" HeaderText="<%$ Resources:SupplyTrack, PedimentoType %>" /><asp:BoundField DataField="AddedValue" HeaderText="<%$ Resources:SupplyTrack, ValueAdded %>" /><asp:BoundField DataField="DollarValue" HeaderText="<%$ Resources:SupplyTrack, DollarValue %>" /><asp:BoundField DataField="CommercialValue" HeaderText="<%$ Resources:SupplyTrack, CommercialValue %>" /><asp:BoundField DataField="TaxesPaid" HeaderText="<%$ Resources:SupplyTrack, TaxesPaid %>" /><asp:BoundField DataField="ExchangeRate" HeaderText="<%$ Resources:SupplyTrack, ExchangeRate %>" /></Columns></asp:GridView>
</asp:Content>
