<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Pag_EspejoCASA" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpTitle" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_OnClick" />
    <asp:UpdatePanel ID="udpSearchPedimentos" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnIdEntidadDespacho" runat="server" />
    <asp:HiddenField ID="hdfIdPrepedimento" runat="server" />
    <asp:HiddenField ID="hdfCorrectDownload" runat="server" />
    <table id="tblSearchPedimentoTitle" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblSearchPedimentoTitle" runat="server" />
    <table id="tblSearchInvoices" runat="server"><tr><td></td></tr></table>
    <table id="tblSearch" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="Space" runat="server" />
    <asp:Label ID="lblSearchInvioceFormat" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="txtSearchPedimentoAutoComplete" runat="server" />
    <asp:HiddenField ID="hdfIdPedimentoAutoComplete" runat="server" />
    <script type="text/javascript">
    $('#<%= txtSearchPedimentoAutoComplete.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSPedimento %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term, idEntidadDespacho: $('#<%= hdnIdEntidadDespacho.ClientID %>').val() }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
            });
        },
        select: function (event, ui) { $('#<%= hdfIdPedimentoAutoComplete.ClientID %>').val(ui.item.id); }
    });
    </script>
    <asp:Button ID="btnAddPedimento" Text="<%$ Resources:SupplyTrack, AddPedimento %>" runat="server" OnClick="btnAddPedimento_OnClick" />
    <asp:Label ID="lblOnlyPayPediments" runat="server" />
    <asp:Label ID="lblErrorToSelectPediment" runat="server" />
    <table id="tblSupplierLocation" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblImpoExpoForm" runat="server" />
    <asp:Label ID="lblNumberTittle" runat="server" />
    <asp:Label ID="lblNumber" runat="server" />
    <asp:Label ID="lblCorporateNameTittle" runat="server" />
    <asp:Label ID="lblCorporateName" runat="server" />
    <asp:Label ID="lblTaxIdNumberTittle" runat="server" />
    <asp:Label ID="lblTaxIdNumber" runat="server" />
    <asp:UpdatePanel ID="udpGridPediments" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdSelectedPeds" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSelectedPeds_OnRowDataBound" OnDeleteCommand="grdSelectedPeds_delete">
      <Columns>
        <obougrid:Column DataField="IdPrepedimento" HeaderText=""><TemplateSettings TemplateId="IdPrepedimento" /></obougrid:Column>
        <obougrid:Column DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>" />
        <obougrid:Column DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patente %>" />
        <obougrid:Column DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
        <obougrid:Column DataField="TipoOperacion" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>"><TemplateSettings TemplateId="TO" /></obougrid:Column>
        <obougrid:Column DataField="ClavePedimento" HeaderText="<%$ Resources:SupplyTrack, ClavePedimento %>" />
        <obougrid:Column DataField="FechaPago" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" />
        <obougrid:Column DataField="IdAduanaDespacho" HeaderText="<%$ Resources:SupplyTrack, AduanaDespacho %>"><TemplateSettings TemplateId="AduanaDespacho" /></obougrid:Column>
        <obougrid:Column DataField="IdPrepedimento" HeaderText="<%$ Resources:SupplyTrack, Delete %>"><TemplateSettings TemplateId="Delete" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="IdPrepedimento" runat="server"><Template><asp:Label ID="lblIdPrepedimento" runat="server" Text="<%# Container.Value %>" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TipoOperacion" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TO" runat="server"><Template><asp:Label ID="lblOT" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="AduanaDespacho" runat="server"><Template><asp:Label ID="lblAduanaDespacho" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="Delete" runat="server"><Template><input type="button" value="X" onclick="document.getElementById('<%= hdfIdPrepedimento.ClientID %>').value='<%# Container.Value %>'; document.getElementById('<%= btnDeleteRow.ClientID %>').click();" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="btnDeleteRow" runat="server" OnClick="btnDeleteRow_OnClick" style="display:none" />
    <asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate></ProgressTemplate></asp:UpdateProgress>
    <asp:UpdatePanel ID="UdpButons" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrorGrid" runat="server" />
    <asp:Button ID="btnGenerate" Text="<%$ Resources:SupplyTrack, Generate %>" runat="server" OnClick="btnGenerate_OnClick" />
    <asp:Label ID="lblErrorDowload" runat="server" />
    <asp:Button ID="btnDownload" Text="<%$ Resources:SupplyTrack, Download %>" runat="server" OnClick="btnDownload_OnClick" />
<script type="text/javascript">
function Descargar(zipName) { document.getElementById('<%= hdfCorrectDownload.ClientID %>').value = zipName; document.getElementById('<%= btnDownload.ClientID %>').click(); }
</script>
</asp:Content>
