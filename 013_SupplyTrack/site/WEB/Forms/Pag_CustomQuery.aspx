<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CustomQuery" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_CustomQuery (module 25): the custom queries found by name, description and dates; each is run, edited or deleted. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Label ID="lblName" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:Label ID="lblModifiedDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ModifiedFrom %>" /> <asp:TextBox ID="txtModifiedFrom" runat="server" />
    <dramcale:Calendar ID="calModFrom" runat="server" />
    <ajax:MaskedEditExtender ID="mmeModFrom" runat="server" TargetControlID="txtModifiedFrom" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ModifiedTo %>" /> <asp:TextBox ID="txtModifiedTo" runat="server" />
    <dramcale:Calendar ID="calModTo" runat="server" />
    <ajax:MaskedEditExtender ID="meeModTo" runat="server" TargetControlID="txtModifiedTo" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblDescription" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:Label ID="lblCreationDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreatedFrom %>" /> <asp:TextBox ID="txtCreationFrom" runat="server" />
    <dramcale:Calendar ID="calCreaFrom" runat="server" />
    <ajax:MaskedEditExtender ID="meeCreaFrom" runat="server" TargetControlID="txtCreationFrom" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateTo %>" /> <asp:TextBox ID="txtCreaTo" runat="server" />
    <dramcale:Calendar ID="calCreaTo" runat="server" />
    <ajax:MaskedEditExtender ID="meeCreaTo" runat="server" TargetControlID="txtCreaTo" Mask="99/99/9999" MaskType="Date" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:UpdatePanel ID="upResult" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblResoultsCounts" runat="server" />
    <table><tr id="trResults" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdQueries" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyNames="IdCustomQuery" OnRowDataBound="grdQueries_RowDataBound" OnRowCommand="grdQueries_RowCommand" OnPageIndexChanging="grdQueries_PageIndexChanging">
        <Columns>
            <asp:BoundField Visible="false" DataField="IdCustomQuery" />
            <asp:BoundField DataField="DisplayName" />
            <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundField DataField="ModifiedBy" HeaderText="<%$ Resources:SupplyTrack, ModifiedBy %>" />
            <asp:BoundField DataField="ModifiedDate" HeaderText="<%$ Resources:SupplyTrack, ModifiedDate %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DisplayName %>"><ItemTemplate><asp:LinkButton ID="lbExecute" runat="server" Text='<%# Eval("DisplayName") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" CommandArgument='<%# Eval("IdCustomQuery") %>' Text="<%$ Resources:SupplyTrack, Edit %>" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnCustomQuery" runat="server" CommandName="DeleteQuery" CommandArgument='<%# Eval("IdCustomQuery") %>' Text="<%$ Resources:SupplyTrack, Delete %>" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
