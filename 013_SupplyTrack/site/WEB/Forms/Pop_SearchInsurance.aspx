<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchInsurance" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchInsurance (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <obougrid:Grid ID="gridInsurances" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
        <Columns>
            <obougrid:Column DataField="IdInsurance" Visible="false" />
            <obougrid:Column DataField="InsuranceNumber" HeaderText="<%$ Resources:SupplyTrack, InsuranceNumber %>" />
            <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <obougrid:Column DataField="SupplierName" HeaderText="<%$ Resources:SupplyTrack, SupplierName %>" />
            <obougrid:Column DataField="InsuranceType" HeaderText="<%$ Resources:SupplyTrack, InsuranceType %>"><TemplateSettings TemplateId="tplInsuranceType" /></obougrid:Column>
            <obougrid:Column DataField="StartValidityDate" HeaderText="<%$ Resources:SupplyTrack, ValidFrom %>" />
            <obougrid:Column DataField="EndValidityDate" HeaderText="<%$ Resources:SupplyTrack, ValidTo %>" />
        </Columns>
        <Templates>
            <obougrid:GridTemplate ID="tplInsuranceType" runat="server"><Template><%# GetGlobalResourceObject("SupplyTrack", Container.Value == "O" ? "ByOperation" : "ByMaterialsInvoice") %></Template></obougrid:GridTemplate>
        </Templates>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="DateTemplate" runat="server" />
</asp:Content>
