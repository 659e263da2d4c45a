<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPaymentTerms" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddPaymentTerms (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:UpdateProgress ID="pgsGrdPaymentTerms" runat="server"><ProgressTemplate></ProgressTemplate></asp:UpdateProgress>
    <asp:UpdatePanel ID="udpGrdPaymentTerms" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblLanguage" runat="server" />
    <webc:DropDownListEx ID="cmbLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbLanguage_SelectedIndexChanged" />
    <obougrid:Grid ID="grdPaymentTerms" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" OnRebind="grdPaymentTerms_Rebind" OnInsertCommand="grdPaymentTerms_InsertCommand" OnUpdateCommand="grdPaymentTerms_UpdateCommand" AutoGenerateColumns="false">
        <Columns>
            <obougrid:Column DataField="IdCatalog" Visible="false" />
            <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <obougrid:Column DataField="RequiredQuantity" HeaderText="<%$ Resources:SupplyTrack, RequiredQuantity %>" />
            <obougrid:Column DataField="IdPeriod" HeaderText="<%$ Resources:SupplyTrack, Period %>"><TemplateSettings TemplateId="PeriodTemplate" EditTemplateId="EditPeriodTemplate" /></obougrid:Column>
        </Columns>
        <Templates>
            <obougrid:GridTemplate ID="PeriodTemplate" runat="server"><Template><%# Eval("PeriodDescription") %></Template></obougrid:GridTemplate>
            <obougrid:GridTemplate ID="EditPeriodTemplate" runat="server" ControlID="cmbPeriods"><Template><webc:DropDownListEx ID="cmbPeriods" runat="server" /></Template></obougrid:GridTemplate>
        </Templates>
    </obougrid:Grid>
</asp:Content>
