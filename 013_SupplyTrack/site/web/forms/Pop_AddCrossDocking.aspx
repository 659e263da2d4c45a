<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddCrossDocking" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_AddCrossDocking (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpCrossDocking" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <obougrid:Grid ID="grdCrossDocking" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdCrossDocking_RowDataBound">
      <Columns>
        <obougrid:Column DataField="EquipmentNumber" />
        <obougrid:Column DataField="EquipmentType" />
        <obougrid:Column DataField="TrackingNumber" />
        <obougrid:Column DataField="BlMaster" />
        <obougrid:Column DataField="TransportSupplier" />
        <obougrid:Column DataField="YMSLocation" />
        <obougrid:Column DataField="Origin" />
        <obougrid:Column DataField="Destination" />
        <obougrid:Column DataField="Pedimento" />
        <obougrid:Column DataField="NewEquipmentNumber"><TemplateSettings TemplateId="equipmentNumberTemplate" /></obougrid:Column>
        <obougrid:Column DataField="IdPackingList"><TemplateSettings TemplateId="AddTemplate" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="equipmentNumberTemplate" runat="server"><Template><asp:TextBox ID="txtNewEquipmentNumber" runat="server" Text='<%# Container.Value %>' /><asp:DropDownList ID="ddlPaymentType" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="AddTemplate" runat="server"><Template>Ckb add <asp:CheckBox ID="ckbAdd" runat="server" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblDestiny" runat="server" />
    <webc:DropDownListEx ID="ddlDestiny" runat="server" />
    <asp:CompareValidator ID="cvDestiny" runat="server" ControlToValidate="ddlDestiny" Operator="NotEqual" ValueToCompare="-1" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
