<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_LogisticRouteViewer" %>
<%-- Pop_LogisticRouteViewer: the places of a logistic route (IdLogisticRoute) or of a quote line's route (IdQuoteDetail) for the map --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" />
    <asp:HiddenField ID="hdnInitialParameters" runat="server" />
    <asp:HiddenField ID="hdnTipoTransporte" runat="server" />
</asp:Content>
