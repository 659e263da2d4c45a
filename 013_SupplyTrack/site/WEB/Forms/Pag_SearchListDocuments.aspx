<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchListDocuments" %>
<%-- Pag_SearchListDocuments (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitleSearchListDocuments" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnNewSearch" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNewSearch_Click" />
    <asp:HiddenField ID="hdnIdOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Folio %>" /> <asp:TextBox ID="txtFolio" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseDate %>" /> <asp:TextBox ID="txtReleaseDate" runat="server" />
    <dramcale:Calendar ID="dteInvoiceDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskInvoiceDate" runat="server" TargetControlID="txtReleaseDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInvoiceDate" runat="server" ControlToValidate="txtReleaseDate" ControlExtender="mskInvoiceDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" /> <asp:DropDownList ID="ddlBroker" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCustomBrokerNumber_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Clearance %>" /> <asp:TextBox ID="txtClearance" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Dispatch %>" /> <asp:DropDownList ID="ddlDispatch" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtCarrier" runat="server" WebServiceType="Carrier" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:DropDownList ID="ddlOperationType" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <table><tr id="Tr20" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdListDocument" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdListDocument_RowDataBound" OnRowCommand="grdListDocument_RowCommand" OnPageIndexChanging="grdListDocument_PageIndexChanging">
        <Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Folio %>"><ItemTemplate><asp:LinkButton ID="grdlblSelectFD" runat="server" CommandName="SelectLD" CommandArgument='<%# Eval("IdListDocument") %>' Text='<%# Eval("Folio") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Clearance" HeaderText="<%$ Resources:SupplyTrack, Clearance %>" />
            <asp:BoundField DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, NumberPedimento %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OperationType %>"><ItemTemplate><%# GetGlobalResourceObject("SupplyTrack", "2".Equals(Convert.ToString(Eval("OperationType"))) ? "Export" : "Import") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="CAAT" HeaderText="<%$ Resources:SupplyTrack, CAAT %>" />
            <asp:BoundField DataField="Carrier" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" />
            <asp:BoundField DataField="Login" HeaderText="<%$ Resources:SupplyTrack, User %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
