<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CarrierPerformanceDashboard" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pag_CarrierPerformanceDashboard (module 02): a carrier's KPIs by month of a year (CarrierPerformance: one row an
     indicator, its id the grid's data key, its name in the last column), of purchases (P), sales (S) or both (X), at a
     location (-1: all) and for a type of load (the tabs post btnChangeLoadType with "id,text"). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <script type="text/javascript">
        // Full screen: the page opened again with the type, carrier, year, location and type of load the code reads from the query string.
        function openFullScreen() {
            var type = document.querySelector('#<%= rblType.ClientID %> input:checked');
            location.href = location.pathname + '?fullscreen=1&Type=' + (type ? type.value : '') + '&IdCarrier=' + document.getElementById('<%= ddlTransportSupplier.ClientID %>').value +
                '&Year=' + document.getElementById('<%= ddlYear.ClientID %>').value + '&IdLocation=' + document.getElementById('<%= ddlLocation.ClientID %>').value +
                '&IdOperationType=' + document.getElementById('<%= hdnTypeOperation.ClientID %>').value;
        }
    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <h1 id="h1Title" runat="server"></h1>
    <input type="button" id="btnFullScreen" value="<%$ Resources:SupplyTrack, FullScreen %>" runat="server" onclick="openFullScreen();" />
    <input type="button" id="btnExitFullScreen" value="<%$ Resources:SupplyTrack, ExitFullScreen %>" runat="server" onclick="location.href = location.pathname;" />
    <asp:UpdatePanel ID="udpType" runat="server"><ContentTemplate>
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:RadioButtonList ID="rblType" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblType_SelectedIndexChanged">
            <asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, Purchase %>" />
            <asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, Sale %>" />
            <asp:ListItem Value="X" Text="<%$ Resources:SupplyTrack, Both %>" />
        </asp:RadioButtonList>
    </ContentTemplate></asp:UpdatePanel>
    <asp:DropDownList ID="ddlTransportSupplier" runat="server" AutoPostBack="true" DataTextField="RazonSocial" DataValueField="IdTransportSupplier" OnSelectedIndexChanged="ddlTransportSupplier_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:DropDownList ID="ddlYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlYear_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:DropDownList ID="ddlLocation" runat="server" AutoPostBack="true" AppendDataBoundItems="true" DataTextField="UbicacionText" DataValueField="IdLocation" OnSelectedIndexChanged="ddlLocation_SelectedIndexChanged">
        <asp:ListItem Value="-1" Text="<%$ Resources:SupplyTrack, All %>" />
    </asp:DropDownList>
    <asp:ListView ID="lvLoadTypes" runat="server">
        <LayoutTemplate><span id="itemPlaceholder" runat="server" /></LayoutTemplate>
        <ItemTemplate><a href="javascript:__doPostBack('<%# btnChangeLoadType.UniqueID %>', '<%# Eval("IdCatalog") %>,<%# Eval("TypeOfLoadShort") %>')"><%# Eval("TypeOfLoadShort") %></a> </ItemTemplate>
    </asp:ListView>
    <asp:Button ID="btnChangeLoadType" runat="server" OnClick="btnChangeLoadType_Click" style="display: none" />
    <asp:UpdatePanel ID="udpDashboard" runat="server"><ContentTemplate>
        <asp:HiddenField ID="hdnTypeOperation" runat="server" />
        <asp:Label ID="lblNoRelatedData" runat="server" />
        <table id="tblDashboardContainer" runat="server"><tr><td>
            <dundcharwebc:Chart ID="crtCarrierPerformance" runat="server" />
            <asp:GridView ID="grdFreightAnalysis" runat="server" AutoGenerateColumns="false" DataKeyNames="Indicator" OnRowDataBound="grdFreightAnalysis_RowDataBound">
                <Columns>
                    <asp:BoundField DataField="January" HeaderText="<%$ Resources:SupplyTrack, ShortJanuary %>" />
                    <asp:BoundField DataField="February" HeaderText="<%$ Resources:SupplyTrack, ShortFebruary %>" />
                    <asp:BoundField DataField="March" HeaderText="<%$ Resources:SupplyTrack, ShortMarch %>" />
                    <asp:BoundField DataField="April" HeaderText="<%$ Resources:SupplyTrack, ShortApril %>" />
                    <asp:BoundField DataField="May" HeaderText="<%$ Resources:SupplyTrack, May %>" />
                    <asp:BoundField DataField="June" HeaderText="<%$ Resources:SupplyTrack, ShortJune %>" />
                    <asp:BoundField DataField="July" HeaderText="<%$ Resources:SupplyTrack, ShortJuly %>" />
                    <asp:BoundField DataField="August" HeaderText="<%$ Resources:SupplyTrack, ShortAugust %>" />
                    <asp:BoundField DataField="September" HeaderText="<%$ Resources:SupplyTrack, ShortSeptember %>" />
                    <asp:BoundField DataField="October" HeaderText="<%$ Resources:SupplyTrack, ShortOctober %>" />
                    <asp:BoundField DataField="November" HeaderText="<%$ Resources:SupplyTrack, ShortNovember %>" />
                    <asp:BoundField DataField="December" HeaderText="<%$ Resources:SupplyTrack, ShortDecember %>" />
                    <asp:BoundField DataField="Indicator" HeaderText="<%$ Resources:SupplyTrack, Indicator %>" />
                </Columns>
            </asp:GridView>
        </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
