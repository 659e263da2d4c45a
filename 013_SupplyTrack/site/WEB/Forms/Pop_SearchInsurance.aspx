<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchInsurance" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchInsurance (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <obougrid:Grid ID="gridInsurances" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
        <Columns>
            <obougrid:Column DataField="IdInsurance" Visible="false" />
            <obougrid:Column DataField="InsuranceNumber" />
            <obougrid:Column DataField="Description" />
            <obougrid:Column DataField="SupplierName" />
            <obougrid:Column DataField="InsuranceType" />
            <obougrid:Column DataField="StartValidityDate" />
            <obougrid:Column DataField="EndValidityDate" />
        </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="tplInsuranceType" runat="server" />
    <obougrid:GridTemplate ID="DateTemplate" runat="server" />
</asp:Content>
