<%-- INEGI complementary report: pedimentos filtered by number, patent, customs, code, payment dates and value ranges. --%>
<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.INEGIComplementaryReport" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:Label ID="lblCompany" runat="server" />
    <asp:Label ID="lblCompanyText" runat="server" />
    <asp:Label ID="PedimentoNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pedimento_Number %>" /> <asp:TextBox ID="txtPedimentoNumber" runat="server" />
    <asp:Label ID="lblPatente" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:DropDownList ID="ddlPatente" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPatente_SelectedIndexChanged" />
    <asp:Label ID="lblCustoms" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customs %>" /> <asp:DropDownList ID="ddlCustoms" runat="server" />
    <asp:Label ID="lblPedimentoCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentoCode %>" /> <asp:DropDownList ID="ddlPedimentoCode" runat="server" />
    <asp:Label ID="lblPaymentDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="txtPaymentDate" runat="server" />
    <dramcale:Calendar ID="calStartDate" runat="server" DatePickerMode="true" TextBoxId="txtPaymentDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeStartDate" runat="server" TargetControlID="txtPaymentDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblToPaymentDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:RadioButtonList ID="rblType" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Label ID="lblExchangeRate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRate %>" /> <asp:TextBox ID="txtExchangeRate" runat="server" />
    <asp:Label ID="lblToExchangeRate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRateTo %>" /> <asp:TextBox ID="txtToExchangeRate" runat="server" />
    <asp:Label ID="lblAddedValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AddedValue %>" /> <asp:TextBox ID="txtAddedValue" runat="server" />
    <asp:Label ID="lblToAddedValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AddedValueTo %>" /> <asp:TextBox ID="txtToAddedValue" runat="server" />
    <asp:Label ID="lblDollarValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DollarValue %>" /> <asp:TextBox ID="txtDollarValue" runat="server" />
    <asp:Label ID="lblToDollarValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DollarValueTo %>" /> <asp:TextBox ID="txtToDollarValue" runat="server" />
    <asp:Label ID="lblCommercialValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CommercialValue %>" /> <asp:TextBox ID="txtCommercialValue" runat="server" />
    <asp:Label ID="lblToCommercialValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CommercialValueTo %>" /> <asp:TextBox ID="txtToCommercialValue" runat="server" />
    <asp:Label ID="lblCustomsValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsValue %>" /> <asp:TextBox ID="txtCustomsValue" runat="server" />
    <asp:Label ID="txtToCustomsValues" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsValueTo %>" /> <asp:TextBox ID="lblToCustomsValue" runat="server" />
    <asp:Label ID="lblTaxesPaid" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaxesPaid %>" /> <asp:TextBox ID="txtTaxesPaid" runat="server" />
    <asp:Label ID="lblToTaxesPaid" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaxesPaidTo %>" /> <asp:TextBox ID="txtToTaxesPaid" runat="server" />
    <asp:GridView ID="gvSummary" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="TotalUSDValue" HeaderText="<%$ Resources:SupplyTrack, TotalUSDValue %>" /><asp:BoundField DataField="TotalCommercialValue" HeaderText="<%$ Resources:SupplyTrack, TotalCommercialValue %>" /><asp:BoundField DataField="TotalTaxesPaid" HeaderText="<%$ Resources:SupplyTrack, TotalTaxesPaid %>" /><asp:BoundField DataField="TotalAddedValue" HeaderText="<%$ Resources:SupplyTrack, TotalAddedValue %>" /><asp:BoundField DataField="TotalCustomsValue" HeaderText="<%$ Resources:SupplyTrack, TotalCustomsValue %>" /></Columns></asp:GridView>
    <asp:GridView ID="gvReport" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="PedimentoNumber" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" /><asp:BoundField DataField="Patent" HeaderText="<%$ Resources:SupplyTrack, Patent %>" /><asp:BoundField DataField="Customs" HeaderText="<%$ Resources:SupplyTrack, Customs %>" /><asp:BoundField DataField="PedimentoCode" HeaderText="<%$ Resources:SupplyTrack, ClavePedimento %>" /><asp:BoundField DataField="PaymentDate" HeaderText="<%$ Resources:SupplyTrack, PaymentDate %>" DataFormatString="{0:d}" /><asp:BoundField DataField="PedimentoType" HeaderText="<%$ Resources:SupplyTrack, PedimentoType %>" /><asp:BoundField DataField="ExchangeRate" HeaderText="<%$ Resources:SupplyTrack, ExchangeRate %>" /><asp:BoundField DataField="AddedValue" HeaderText="<%$ Resources:SupplyTrack, ValueAdded %>" /><asp:BoundField DataField="DollarValue" HeaderText="<%$ Resources:SupplyTrack, DollarValue %>" /><asp:BoundField DataField="CommercialValue" HeaderText="<%$ Resources:SupplyTrack, CommercialValue %>" /><asp:BoundField DataField="CustomsValue" HeaderText="<%$ Resources:SupplyTrack, CustomsValue %>" /><asp:BoundField DataField="TaxesPaid" HeaderText="<%$ Resources:SupplyTrack, TaxesPaid %>" /></Columns></asp:GridView>
</asp:Content>
