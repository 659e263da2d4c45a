<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddBanks" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddBanks (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdateProgress ID="pgsGrdPaymentPeriods" runat="server"><ProgressTemplate></ProgressTemplate></asp:UpdateProgress>
    <asp:UpdatePanel ID="udpGrdPaymentPeriods" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblLanguage" runat="server" />
    <webc:DropDownListEx ID="cmbLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbLanguage_SelectedIndexChanged" />
    <obougrid:Grid ID="grdBanks" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" OnUpdateCommand="grdBanks_UpdateCommand" OnInsertCommand="grdBanks_InsertCommand" OnRebind="grdBanks_Rebind" AutoGenerateColumns="false">
        <Columns>
            <obougrid:Column DataField="IdCatalog" Visible="false" />
            <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        </Columns>
    </obougrid:Grid>
</asp:Content>
