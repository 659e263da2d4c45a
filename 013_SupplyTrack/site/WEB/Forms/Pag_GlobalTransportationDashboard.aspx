<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_GlobalTransportationDashboard" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pag_GlobalTransportationDashboard (module 02): the freight of a month (ST_TransportAccumulated) by location and type
     of load, of purchases (P), sales (S) or both (T); a type's slice (btnShowDashboardType) shows its locations. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // Full screen: the page opened again with the month, year and type the code reads from the query string.
        function openFullScreen() {
            var type = document.getElementById('<%= rbSales.ClientID %>').checked ? 'S' : document.getElementById('<%= rbPurchase.ClientID %>').checked ? 'P' : 'T';
            location.href = location.pathname + '?fullscreen=1&Month=' + encodeURIComponent(document.getElementById('<%= DropDownListMonth.ClientID %>').value) +
                '&Year=' + document.getElementById('<%= DropDownListYear.ClientID %>').value + '&Type=' + type;
        }
    </script>
    <input type="button" id="btnFullScreen" value="<%$ Resources:SupplyTrack, FullScreen %>" runat="server" onclick="openFullScreen();" />
    <input type="button" id="btnExitFullScreen" value="<%$ Resources:SupplyTrack, ExitFullScreen %>" runat="server" visible="false" onclick="location.href = location.pathname;" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Month %>" /> <asp:DropDownList ID="DropDownListMonth" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:DropDownList ID="DropDownListYear" runat="server">
        <asp:ListItem>2026</asp:ListItem>
        <asp:ListItem>2025</asp:ListItem>
        <asp:ListItem>2024</asp:ListItem>
        <asp:ListItem>2027</asp:ListItem>
    </asp:DropDownList>
    <asp:RadioButton ID="rbTotal" runat="server" GroupName="Type" Text="<%$ Resources:SupplyTrack, Total %>" />
    <asp:RadioButton ID="rbPurchase" runat="server" GroupName="Type" Text="<%$ Resources:SupplyTrack, Purchase %>" />
    <asp:RadioButton ID="rbSales" runat="server" GroupName="Type" Text="<%$ Resources:SupplyTrack, Sale %>" />
    <asp:Button ID="btnUpdate" runat="server" Text="OK" OnClick="btnUpdate_Click" />
    <asp:Label ID="lblMessages" runat="server" />
    <div id="DashBoard" runat="server">
        <h2 id="LblTotalTitle" runat="server"></h2>
        <div id="LblTotalSubtitle" runat="server"></div>
        <div id="LblDate" runat="server"></div>
        <dundcharwebc:Chart ID="chartGlobalTrans" runat="server" />
        <h3 id="LblTotalLocationTitle" runat="server"></h3>
        <dundcharwebc:Chart ID="chartGlobalTransLocations" runat="server" />
        <dundcharwebc:Chart ID="chartGlobalTransType" runat="server" />
        <asp:HiddenField ID="hdnPreviousExplodedIndex" runat="server" Value="-1" />
        <asp:Button ID="btnShowDashboardType" runat="server" OnClick="btnShowDashboardType_Click" />
        <h3 id="LblDetailTitle" runat="server"></h3>
        <asp:Table ID="tblAnalysis" runat="server" />
    </div>
</asp:Content>
