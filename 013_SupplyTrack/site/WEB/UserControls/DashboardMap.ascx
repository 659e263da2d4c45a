<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.DashboardMap" %>
<%@ Register TagPrefix="dtw" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="st" TagName="TarjetaTrafico" Src="~/WEB/UserControls/TarjetaTrafico.ascx" %>
<asp:Label ID="lblErrorMapa" runat="server" ForeColor="Red" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <asp:HiddenField ID="hdnTraficoActual" runat="server" />
        <asp:HiddenField ID="hdnIds" runat="server" />
    </ContentTemplate>
</asp:UpdatePanel>
<dtw:Dialog ID="dlgTarjeta" runat="server">
    <st:TarjetaTrafico ID="TarjetaTrafico" runat="server" />
</dtw:Dialog>
<script type="text/javascript">
function ShowMarks(ids, clear) {
    var label = document.querySelector('[id$="lblErrorMapa"]'), marks = ids.split(',');
    if (clear) while (label.nextSibling && label.nextSibling.className == 'dashboardMark') label.parentNode.removeChild(label.nextSibling);
    for (var i = marks.length - 1; i >= 0; i--) {
        if (!marks[i]) continue;
        var link = document.createElement('a');
        link.className = 'dashboardMark';
        link.href = 'Pag_Dashboard.aspx?Msg=1&Id=' + marks[i];
        link.innerHTML = marks[i] + ' ';
        label.parentNode.insertBefore(link, label.nextSibling);
    }
}
</script>
