<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddStatusWMS" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_AddStatusWMS (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:UpdatePanel ID="udpGrdPaymentPeriods" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblLanguage" runat="server" />
    <webc:DropDownListEx ID="cmbLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbLanguage_SelectedIndexChanged" />
    <obougrid:Grid ID="grdStatusWMS" runat="server" OnInsertCommand="grdStatusWMS_InsertCommand" OnRebind="grdStatusWMS_Rebind" OnUpdateCommand="grdStatusWMS_UpdateCommand" OnSelect="grdStatusWMS_SelectedIndexChanged" OnDeleteCommand="grdStatusWMS_DeleteCommand" AutoGenerateColumns="false">
      <Columns><obougrid:Column DataField="IdCatalog" Visible="false" /><obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" /></Columns>
    </obougrid:Grid>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
