<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddCurrencies" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_AddCurrencies (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:UpdatePanel ID="updGrdCurrencies" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblLanguage" runat="server" />
    <webc:DropDownListEx ID="cmbLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbLanguage_SelectedIndexChanged" />
    <obougrid:Grid ID="grdCurrencies" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" OnRebind="grdPaymentPeriods_Rebind" OnInsertCommand="grdPaymentPeriods_InsertCommand" OnUpdateCommand="grdPaymentPeriods_UpdateCommand" AutoGenerateColumns="false">
        <Columns>
            <obougrid:Column DataField="IdCatalog" Visible="false" />
            <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <obougrid:Column DataField="CodigoISONum" />
            <obougrid:Column DataField="CodigoISO2" />
            <obougrid:Column DataField="CodigoISO3" />
        </Columns>
    </obougrid:Grid>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
