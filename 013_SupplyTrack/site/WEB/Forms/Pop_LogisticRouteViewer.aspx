<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_LogisticRouteViewer" %>
<%-- Pop_LogisticRouteViewer: the places of a logistic route (IdLogisticRoute) or of a quote line's route (IdQuoteDetail) for the map --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" />
    <asp:HiddenField ID="hdnInitialParameters" runat="server" />
    <asp:HiddenField ID="hdnTipoTransporte" runat="server" />
    <div id="divMap"></div>
<script type="text/javascript">
function FillMap() {
    stControl('divMap').appendChild(document.createTextNode(stControl('hdnInitialParameters').value.split('|').join(' - ')));
}
FillMap();
</script>
</asp:Content>
