<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_ReportePedimentosEliminados" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportePedimentosEliminadosFilter" Src="~/WEB/UserControls/ReportePedimentosEliminadosFilter.ascx" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_ReportePedimentosEliminados (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:UpdatePanel ID="updatepanelrelease" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:ReportePedimentosEliminadosFilter ID="RVFilter" runat="server" />
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="updatepanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdPedimentosReport" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="indexChangingPedimentosEliminados"><Columns>
        <asp:BoundField DataField="Pedimento" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" />
        <asp:BoundField DataField="Referencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
        <asp:BoundField DataField="Operación" HeaderText="<%$ Resources:SupplyTrack, Operation %>" />
        <asp:BoundField DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" />
        <asp:BoundField DataField="Aduana" HeaderText="<%$ Resources:SupplyTrack, Aduana %>" />
        <asp:BoundField DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patente %>" />
        <asp:BoundField DataField="Fecha de presentación" HeaderText="<%$ Resources:SupplyTrack, FechaPresentacion %>" />
        <asp:BoundField DataField="Fecha de eliminación" HeaderText="<%$ Resources:SupplyTrack, DeletionDate %>" />
        <asp:BoundField DataField="Usuario" HeaderText="<%$ Resources:SupplyTrack, User %>" />
        <asp:BoundField DataField="Motivo" HeaderText="<%$ Resources:SupplyTrack, Reason %>" />
    </Columns></asp:GridView>
    <uc:ModalProgress ID="ModalProgress" runat="server" />
</asp:Content>
