<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CustomQueryResults" %>
<%-- Pag_CustomQueryResults (module 25): a saved custom query run; each result table counted, shown and exported. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblDescription" runat="server" />
    <asp:HiddenField ID="hdnIdCustomQuery" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:GridView ID="grdMainResult" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnRowDataBound="grdMainResult_RowDataBound">
        <Columns>
            <asp:TemplateField><ItemTemplate>
                <asp:Label ID="lblCount" runat="server" />
                <asp:Button ID="btnExport" runat="server" OnClick="btnExport_Click" CommandArgument='<%# Eval("indexTable") %>' />
                <asp:GridView ID="grdResult" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdResult_RowDataBound" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRefresh" Text="<%$ Resources:SupplyTrack, Refresh %>" runat="server" OnClick="btnRefresh_Click" />
    <asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" OnClick="btnEdit_Click" />
    <asp:Button ID="btnUpdateR" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdateR_Click" />
    <table><tr id="trResultUpdate" runat="server"><td></td></tr></table>
    <asp:Label ID="lblActions" runat="server" />
    <asp:Label ID="lblUpdatedCount" runat="server" />
    <asp:Label ID="lblNotUpdatedCount" runat="server" />
    <asp:Label ID="lblDetails" runat="server" />
    <asp:GridView ID="grdResultUpdate" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdResultUpdate_RowDataBound" />
</asp:Content>
