<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddCrossDocking" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_AddCrossDocking (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
    <asp:UpdatePanel ID="udpCrossDocking" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <obougrid:Grid ID="grdCrossDocking" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdCrossDocking_RowDataBound">
      <Columns>
        <obougrid:Column DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
        <obougrid:Column DataField="EquipmentType" HeaderText="<%$ Resources:SupplyTrack, EquipmentType %>" />
        <obougrid:Column DataField="TrackingNumber" HeaderText="<%$ Resources:SupplyTrack, TrackingNumber %>" />
        <obougrid:Column DataField="BlMaster" HeaderText="<%$ Resources:SupplyTrack, BLMaster %>" />
        <obougrid:Column DataField="TransportSupplier" HeaderText="<%$ Resources:SupplyTrack, TransportSupplier %>" />
        <obougrid:Column DataField="YMSLocation" />
        <obougrid:Column DataField="Origin" HeaderText="<%$ Resources:SupplyTrack, Origin %>" />
        <obougrid:Column DataField="Destination" HeaderText="<%$ Resources:SupplyTrack, Destination %>" />
        <obougrid:Column DataField="Pedimento" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" />
        <obougrid:Column DataField="NewEquipmentNumber"><TemplateSettings TemplateId="equipmentNumberTemplate" /></obougrid:Column>
        <obougrid:Column DataField="IdPackingList" HeaderText="<%$ Resources:SupplyTrack, Add %>"><TemplateSettings TemplateId="AddTemplate" /></obougrid:Column>
        <obougrid:Column DataField="IdBLMaster" Visible="false" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="equipmentNumberTemplate" runat="server"><Template><asp:TextBox ID="txtNewEquipmentNumber" runat="server" Text='<%# Container.Value %>' /><asp:DropDownList ID="ddlPaymentType" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="AddTemplate" runat="server"><Template><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Add %>" /> <asp:CheckBox ID="ckbAdd" runat="server" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblDestiny" runat="server" />
    <webc:DropDownListEx ID="ddlDestiny" runat="server" />
    <asp:CompareValidator ID="cvDestiny" runat="server" ControlToValidate="ddlDestiny" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" OnClientClick="return applyCrossDocking();" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
// Aplicar: the equipments ticked go to the cargo release for the destination picked, through the page method Apply
// (CargoReleaseBLL.AddCrossDocking), each as "IdPackingList;new equipment number;payment type;IdBLMaster"; then the
// button's own postback lists again what is left (btnApply_Click)
function applyCrossDocking() {
    if (typeof Page_ClientValidate == 'function' && !Page_ClientValidate()) return false;
    var ids = '';
    document.querySelectorAll('#<%= grdCrossDocking.ClientID %> tr[data-record]').forEach(function (tr) {
        if (!tr.querySelector('input[id*="_ckbAdd"]').checked) return;
        var record = new URLSearchParams(tr.getAttribute('data-record'));
        ids += record.get('IdPackingList') + ';' + tr.querySelector('input[id*="_txtNewEquipmentNumber"]').value + ';'
            + tr.querySelector('select[id*="_ddlPaymentType"]').value + ';' + (record.get('IdBLMaster') || '-1') + ',';
    });
    PageMethods.Apply(<%= int.Parse(Request.QueryString["IdCargoRelease"]) %>, ids, document.getElementById('<%= ddlDestiny.ClientID %>').value,
        function () { <%= ClientScript.GetPostBackEventReference(btnApply, string.Empty) %>; },
        function (error) { document.getElementById('<%= lblMessage.ClientID %>').innerHTML = error.get_message(); });
    return false;
}
</script>
</asp:Content>
