<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConsultarOrigenesDestinos" %>
<%-- ConsultarOrigenesDestinos (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="button" id="btnNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <table id="EncabezadoGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdOrigenesDestinos" runat="server" OnSelectedIndexChanged="grdOrigenesDestinos_SelectedIndexChanged" DataKeyField="IdDestino" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="LOCODE" HeaderText="<%$ Resources:SupplyTrack, LOCODE %>" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Estado" HeaderText="<%$ Resources:SupplyTrack, State %>" />
            <asp:BoundColumn DataField="Ciudad" HeaderText="<%$ Resources:SupplyTrack, City %>" />
            <asp:ButtonColumn DataTextField="Puerto" CommandName="Select" />
            <asp:BoundColumn DataField="Funciones" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, IATA %>" DataField="IATA" />
            <asp:BoundColumn Visible="false" DataField="ID" HeaderText="<%$ Resources:SupplyTrack, ID %>" />
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="cust" runat="server" />
<script type="text/javascript">
function SetValue(idDestino, pais, estado, ciudad, puerto, locode, transferencia) {
    var query = new URLSearchParams(location.search), opener = window.opener ? window.opener.document : null;
    if (opener && opener.getElementById(query.get('ctlDestino'))) opener.getElementById(query.get('ctlDestino')).value = idDestino;
    if (opener && opener.getElementById(query.get('ctlNombreCompleto'))) opener.getElementById(query.get('ctlNombreCompleto')).value = puerto + ', ' + ciudad + ', ' + estado + ', ' + pais;
    var text = document.createElement('textarea'), names = { ctlPais: pais, ctlEstado: estado, ctlCiudad: ciudad, ctlPuerto: puerto };
    for (var ctl in names) if (opener && opener.getElementById(query.get(ctl))) { text.innerHTML = names[ctl].replace(/^&nbsp;$/, ''); opener.getElementById(query.get(ctl)).value = text.value; }
    window.returnValue = idDestino;
    window.close();
}
</script>
</asp:Content>
