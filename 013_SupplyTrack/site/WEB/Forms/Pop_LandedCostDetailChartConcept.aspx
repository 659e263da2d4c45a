<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_LandedCostDetailChartConcept" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pop_LandedCostDetailChartConcept (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitle" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblPartNumber" runat="server" />
    <asp:Label ID="lblUnitPrice" runat="server" />
    <asp:Label ID="lblAfterLandedCost" runat="server" />
    <asp:Label ID="lblPercentageIncrease" runat="server" />
    <asp:Label ID="lblCurrency" runat="server" />
    <dundcharwebc:Chart ID="crtLandedCost" runat="server" />
</asp:Content>
