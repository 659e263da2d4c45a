<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchEntryNumber" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.WEB.Controls" Assembly="SupplyTrack" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Label ID="lblEntryNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryNumber %>" /> <asp:TextBox ID="txtEntryNumber" runat="server" />
    <asp:Label ID="lblPatent" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:DropDownList ID="ddlPatent" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <st:RowIndexGridView ID="grdEntryNumbers" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdEntryNumbers_PageIndexChanging" OnRowCommand="grdEntryNumbers_RowCommand">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnSelect" Text="<%$ Resources:SupplyTrack, Select %>" runat="server" CommandName="Select" CommandArgument='<%# Eval("IdEntryNumber") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="EntryNumber" HeaderText="<%$ Resources:SupplyTrack, EntryNumber %>" />
            <asp:BoundField DataField="NumeroPatente" HeaderText="<%$ Resources:SupplyTrack, PatentNumber %>" />
            <asp:BoundField DataField="Origin" HeaderText="<%$ Resources:SupplyTrack, Origin %>" />
            <asp:CheckBoxField DataField="Used" HeaderText="<%$ Resources:SupplyTrack, Used %>" />
            <asp:CheckBoxField DataField="Cancelled" HeaderText="<%$ Resources:SupplyTrack, Canceled %>" />
            <asp:CheckBoxField DataField="SentToBroker" HeaderText="<%$ Resources:SupplyTrack, SentToBroker %>" />
        </Columns>
    </st:RowIndexGridView>
</asp:Content>
