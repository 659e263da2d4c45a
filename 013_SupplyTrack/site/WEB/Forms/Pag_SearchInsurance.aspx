<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchInsurance" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pag_SearchInsurance: the company's insurances (class Pop_SearchInsurance, right 1169) at the path the insurance menu's Consult
     opens; a copy of Pop_SearchInsurance.aspx. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <obougrid:Grid ID="gridInsurances" runat="server" AutoGenerateColumns="false">
        <Columns>
            <obougrid:Column DataField="IdInsurance" Visible="false" />
            <obougrid:Column DataField="InsuranceNumber" HeaderText="<%$ Resources:SupplyTrack, InsuranceNumber %>" />
            <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <obougrid:Column DataField="SupplierName" HeaderText="<%$ Resources:SupplyTrack, SupplierName %>" />
            <obougrid:Column DataField="InsuranceType" HeaderText="<%$ Resources:SupplyTrack, InsuranceType %>"><TemplateSettings TemplateId="tplInsuranceType" /></obougrid:Column>
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, StartValidityDate %>" DataField="StartValidityDate" />
            <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, EndValidityDate %>" DataField="EndValidityDate" />
        </Columns>
        <Templates>
            <obougrid:GridTemplate ID="tplInsuranceType" runat="server"><Template><%# GetGlobalResourceObject("SupplyTrack", Container.Value == "O" ? "ByOperation" : "ByMaterialsInvoice") %></Template></obougrid:GridTemplate>
        </Templates>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="DateTemplate" runat="server" />
</asp:Content>
