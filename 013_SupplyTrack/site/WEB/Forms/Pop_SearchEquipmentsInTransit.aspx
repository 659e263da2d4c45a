<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchEquipmentsInTransit" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_SearchEquipmentsInTransit (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Literal ID="Literal1" runat="server" />
    <asp:Literal ID="Literal2" runat="server" />
    <asp:Literal ID="Literal3" runat="server" />
    <asp:Literal ID="Literal4" runat="server" />
    <asp:Literal ID="Literal5" runat="server" />
    <asp:Literal ID="Literal6" runat="server" />
    <asp:Literal ID="Literal7" runat="server" />
    <asp:Literal ID="Literal8" runat="server" />
    <asp:Literal ID="Literal9" runat="server" />
    <asp:UpdatePanel ID="udpGrdPaymentTerms" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdEquipmentsInTransit" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="SelectEquipment">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdPackingList" />
        <obougrid:Column DataField="TransportType" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
        <obougrid:Column DataField="TransportSupplier" HeaderText="<%$ Resources:SupplyTrack, TransportSupplier %>" />
        <obougrid:Column DataField="TrackingNumber" HeaderText="<%$ Resources:SupplyTrack, TrackingNumber %>" />
        <obougrid:Column DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
        <obougrid:Column DataField="EquipmentType" HeaderText="<%$ Resources:SupplyTrack, EquipmentType %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="tmpTransportType" runat="server" />
    <obougrid:GridTemplate ID="tmpTransportSupplier" runat="server" />
    <obougrid:GridTemplate ID="tmpTrackingNumber" runat="server" />
    <obougrid:GridTemplate ID="tmpEquipmentNumber" runat="server" />
    <obougrid:GridTemplate ID="tmpBLMasterNumber" runat="server" />
    <obougrid:GridTemplate ID="tmpEquipmentType" runat="server" />
    <obougrid:GridTemplate ID="tmpDate" runat="server" />
    <obougrid:GridTemplate ID="tmpReceived" runat="server" />
    <obougrid:GridTemplate ID="tmpReceiveHeader" runat="server" />
    <obougrid:GridTemplate ID="tmpCiudadEstadoPaisOrigen" runat="server" />
    <asp:HiddenField ID="hdnSelectedEquipments" runat="server" />
    <asp:Button ID="btnAdd" runat="server" OnClientClick="return AddEquipments(false);" OnClick="btnAdd_Click" />
    <asp:Button ID="btnAddAndClose" runat="server" OnClientClick="return AddEquipments(true);" />
    <%-- a row picked is marked for Add (picked again, unmarked); Add hands the equipments picked, with those the opener holds
         already (hdnSelectedEquipments, from its filterParam), to the opener's control (controlClientId), whose page takes them,
         and lists the rest (btnAdd_Click); Add and close then closes the popup --%>
    <script type="text/javascript">
    var equipmentsPicked = [];
    function SelectEquipment(records) {
        var id = String(records[0].IdPackingList), i = equipmentsPicked.indexOf(id), row = window.event && window.event.currentTarget;
        if (i < 0) equipmentsPicked.push(id); else equipmentsPicked.splice(i, 1);
        if (row) row.style.backgroundColor = i < 0 ? '#cde' : '';
    }
    function AddEquipments(close) {
        var hdn = stControl('hdnSelectedEquipments'), all = hdn.value ? hdn.value.split(',') : [];
        equipmentsPicked.forEach(function (id) { if (all.indexOf(id) < 0) all.push(id); });
        hdn.value = all.join(',');
        if (window.opener && !window.opener.closed) window.opener.__doPostBack('<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["controlClientId"] ?? "") %>', hdn.value);
        if (close) window.close();
        return !close;
    }
    </script>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
