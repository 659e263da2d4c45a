<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchQuote" %>
<%-- Pop_SearchQuote: the company's service quotes (of the supplier and customer picked); SupplyTrackSearchQuote's popup --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:UpdatePanel ID="updtSupplier" runat="server"><ContentTemplate>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customer %>" /> <uc:SupplyTrackSearchEntity ID="STCustomerSearchControl" runat="server" OnValidated="STCustomerValidated_Control" OnCleared="STCustomerCleared_Control" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="STSupplierSearchControl" runat="server" OnValidated="STSupplierValidated_Control" OnCleared="STSupplierCleared_Control" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="BtnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="SearchQuotes" />
    <asp:Label ID="lblMessages" runat="server" />
    <script type="text/javascript">
    function onSelectRecordGridObout(records) { var id; for (var i = 0; i < records.length; i++) id = records[i].IdQuote;
        window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode((Request.QueryString["controlClientId"] ?? "").Replace("_", "$")) %>', id); window.close(); }
    </script>
    <obougrid:Grid ID="grdQuote" runat="server" AutoGenerateColumns="false">
        <Columns>
            <obougrid:Column DataField="IdQuote" />
            <obougrid:Column DataField="QuoteNumber" HeaderText="<%$ Resources:SupplyTrack, QuoteNumber %>" />
            <obougrid:Column DataField="SupplierName" HeaderText="<%$ Resources:SupplyTrack, SupplierName %>" />
            <obougrid:Column DataField="SupplierQuoteNumber" HeaderText="<%$ Resources:SupplyTrack, SupplierQuoteNumber %>" />
            <obougrid:Column DataField="DateStart" HeaderText="<%$ Resources:SupplyTrack, DateStart %>" />
            <obougrid:Column DataField="DateEnd" HeaderText="<%$ Resources:SupplyTrack, DateEnd %>" />
        </Columns>
    </obougrid:Grid>
</asp:Content>
