<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPedimentosFromSAT" %>
<%-- Pop_AddPedimentosFromSAT: the SAT's pedimentos of Pag_SATPedimentoAudit's search (its filters in the query string) that
     SupplyTrack lacks; Create makes them from the SAT's data. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="grdPedimentos" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, CompletePedimento %>" DataField="NumeroPedimentoCompleto" />
            <asp:BoundField DataField="ClaveDocumento" HeaderText="<%$ Resources:SupplyTrack, ClaveDocumento %>" />
            <asp:BoundField DataField="FechaPago" HeaderText="<%$ Resources:SupplyTrack, FechaPago %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="RfcContribuyente" HeaderText="RFC" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnCreate" runat="server" OnClick="btnCreate_Click" />
    <asp:Label ID="lblResult" runat="server" />
</asp:Content>
