<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddObservations" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddObservations (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:UpdateProgress ID="pgsGrdObservations" runat="server"><ProgressTemplate></ProgressTemplate></asp:UpdateProgress>
    <asp:UpdatePanel ID="udpGrdObservations" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblLanguage" runat="server" />
    <webc:DropDownListEx ID="cmbLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbLanguage_SelectedIndexChanged" />
    <obougrid:Grid ID="grdObservations" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false" OnRebind="grdObservations_Rebind" OnInsertCommand="grdObservations_InsertCommand" OnUpdateCommand="grdObservations_UpdateCommand" OnDeleteCommand="grdObservations_DeleteCommand">
      <Columns>
        <obougrid:Column DataField="IdCatalog" Visible="false" />
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="EditNameTemplate" runat="server"><Template><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtName" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditDescriptionTemplate" runat="server"><Template><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescription" runat="server" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
</asp:Content>
