<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Pop_SearchCostCenter" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchCostCenter (module 21), at WEB/Forms where its one opener (Pag_AddWWithdrawal) opens it: a row picked hands its
     cost center back to the opener (controlClientId). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblExceptions" runat="server" />
    <obougrid:Grid ID="grdCostCenter" runat="server" OnRebind="grdCostCenter_Rebind" OnUpdateCommand="grdCostCenter_UpdateCommand" OnInsertCommand="grdCostCenter_InsertCommand" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdCatalog" Visible="false" />
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
