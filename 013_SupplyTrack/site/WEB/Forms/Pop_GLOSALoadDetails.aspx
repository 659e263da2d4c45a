<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_GLOSALoadDetails" %>
<%-- Pop_GLOSALoadDetails: a GLOSA load's files (?IdFile=N, from the load summary of Pag_AuditGLOSA and Pag_UploadGLOSADataStage)
     with their registers, and the field errors found in them. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="grdFiles" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="FileName" HeaderText="<%$ Resources:SupplyTrack, FileName %>" />
            <asp:BoundField DataField="UploadDate" HeaderText="<%$ Resources:SupplyTrack, UploadDate %>" />
            <asp:BoundField DataField="FileRegisters" HeaderText="<%$ Resources:SupplyTrack, FileRegisters %>" />
            <asp:BoundField DataField="ProcessedRegisters" HeaderText="<%$ Resources:SupplyTrack, ProcessedRecords %>" />
        </Columns>
    </asp:GridView>
    <asp:GridView ID="grdErrors" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, DetailTypeCode %>" DataField="DetailTypeCode" />
            <asp:BoundField DataField="RegisterIndex" HeaderText="<%$ Resources:SupplyTrack, RecordNumber %>" />
            <asp:BoundField DataField="FieldName" HeaderText="<%$ Resources:SupplyTrack, FieldName %>" />
            <asp:BoundField DataField="FieldValue" HeaderText="<%$ Resources:SupplyTrack, FieldValue %>" />
            <asp:BoundField DataField="ErrorMessage" HeaderText="<%$ Resources:SupplyTrack, ErrorMessage %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
