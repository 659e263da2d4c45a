<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_DatabaseUpdates" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_DatabaseUpdates (module 25): a CSV of the data dictionary's tables and columns checked (the columns that may be
     updated picked) and applied to the database; the result of each row. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Label ID="lblExceptions" runat="server" />
    <table><tr id="trLoad" runat="server"><td></td></tr></table>
    <asp:Label ID="lblSelectFile" runat="server" />
    <asp:FileUpload ID="uplFile" runat="server" />
    <asp:Label ID="lblUploadError" runat="server" />
    <asp:Button ID="btnValidate" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValidate_Click" />
    <table><tr id="trValidation" runat="server"><td></td></tr></table>
    <asp:Label ID="lblSelectColumns" runat="server" />
    <asp:GridView ID="grdSelectColumns" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSelectColumns_RowDataBound">
        <Columns>
            <asp:BoundField DataField="TableName" HeaderText="<%$ Resources:SupplyTrack, TableName %>" />
            <asp:BoundField DataField="ColumnName" HeaderText="<%$ Resources:SupplyTrack, ColumnName %>" />
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblSelect" runat="server" Text='<%# Eval("CanSelect") %>' Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbSelect" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Message" HeaderText="<%$ Resources:SupplyTrack, Message %>" />
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIDTable" runat="server" Text='<%# Eval("TableRef.IdDDTable") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIDColumn" runat="server" Text='<%# Eval("ColumnRef.IdDDColumn") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblWarnings" runat="server" />
    <asp:Panel ID="pnlTrvLocation" runat="server" />
    <asp:Literal ID="trvTables" runat="server" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancel_Click" />
    <table><tr id="trResults" runat="server"><td></td></tr></table>
    <asp:Label ID="lblActions" runat="server" />
    <asp:Label ID="lblUpdatedCount" runat="server" />
    <asp:Label ID="lblNotUpdatedCount" runat="server" />
    <asp:Label ID="lblDetails" runat="server" />
    <asp:GridView ID="grdResult" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdResult_RowDataBound" />
    <dramwind:Dialog ID="dlgConfirm" runat="server" />
    <asp:Label ID="lblConfirmMessage" runat="server" />
    <asp:Button ID="btnAccept" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnAccept_Click" />
</asp:Content>
