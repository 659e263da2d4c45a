<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPedimentosFromGLOSA" %>
<%-- Pop_AddPedimentosFromGLOSA: the pedimentos of a GLOSA load (?IdFile=N), of the payment dates searched (?DateIni=&DateEnd=)
     or of an uploaded layout (?Values=), from Pag_AuditGLOSA and Pag_UploadPedimentoFromLayout; Create makes the ones
     SupplyTrack lacks from the loaded data. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="grdPedimentos" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patente %>" />
            <asp:BoundField DataField="CustomSection" HeaderText="<%$ Resources:SupplyTrack, CustomSection %>" />
            <asp:BoundField DataField="Pedimento" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" />
            <asp:BoundField DataField="RFC" HeaderText="RFC" />
            <asp:BoundField DataField="Status" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnCreate" runat="server" OnClick="btnCreate_Click" />
    <asp:Label ID="lblResult" runat="server" />
</asp:Content>
