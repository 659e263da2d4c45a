<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddIncoterms" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddIncoterms (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:UpdateProgress ID="pgsGrdPaymentPeriods" runat="server"><ProgressTemplate></ProgressTemplate></asp:UpdateProgress>
    <asp:UpdatePanel ID="udpGrdPaymentPeriods" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblLanguage" runat="server" />
    <webc:DropDownListEx ID="cmbLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbLanguage_SelectedIndexChanged" />
    <obougrid:Grid ID="grdIncoterms" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" OnRebind="grdIncoterms_Rebind" OnUpdateCommand="grdIncoterms_UpdateCommand" OnInsertCommand="grdIncoterms_InsertCommand" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdCatalog" Visible="false" />
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
