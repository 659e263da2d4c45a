<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ExcepcionesPremium" %>
<%-- Pop_ExcepcionesPremium (module 18): the premium exceptions of a part and supplier (?IdSupplier=N&IdParte=N, from PartesProveedor). --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchQuote" Src="~/WEB/UserControls/SupplyTrackSearchQuote.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<script runat="server">
    // its code-behind is a plain Page that sets the user's culture in Page_Load, after the captions above were read: the
    // signed-in user's culture (Session["culture"]) before the controls are built, as Pag_CompanyCertification's
    protected override void InitializeCulture()
    {
        if (Session["culture"] is string)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
        }
        base.InitializeCulture();
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Label ID="lblEncabezado" runat="server" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" onclick="window.close();" />
    <asp:Label ID="lblServiceValue" runat="server" />
    <asp:Label ID="lblAnexo" runat="server" />
    <asp:UpdatePanel ID="updFilds" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="STSupplier" runat="server" OnValidated="STSupplierValidated_Control" OnCleared="STSupplierCleared_Control" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quote %>" /> <uc:SupplyTrackSearchQuote ID="STQuote" runat="server" OnValidated="STQuoteValidated_Control" OnCleared="STQuoteCleared_Control" />
    <table id="tablemiss" runat="server"><tr><td></td></tr></table>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:GridView ID="grdAddPremiumException" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdAddPremiumException_RowDataBound">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdQuoteDetail" runat="server" Text='<%# Eval("IdQuoteDetail") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="QuoteNumber" HeaderText="<%$ Resources:SupplyTrack, QuoteNumber %>" />
            <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundField DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundField DataField="Service" HeaderText="<%$ Resources:SupplyTrack, Service %>" />
            <asp:BoundField DataField="Origin" HeaderText="<%$ Resources:SupplyTrack, Origin %>" />
            <asp:BoundField DataField="Destination" HeaderText="<%$ Resources:SupplyTrack, Destination %>" />
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="TransitTime" HeaderText="<%$ Resources:SupplyTrack, TransitTime %>" />
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Cost" HeaderText="<%$ Resources:SupplyTrack, Cost %>" />
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_clicked" />
    <asp:GridView ID="grdQuoteDetail" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdQuoteDetail_SelectedIndexChanged" OnRowDataBound="RowDataBounded">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdQuoteDetail" runat="server" Text='<%# Eval("IdQuoteDetail") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="QuoteNumber" HeaderText="<%$ Resources:SupplyTrack, QuoteNumber %>" />
            <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundField DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundField DataField="Service" HeaderText="<%$ Resources:SupplyTrack, Service %>" />
            <asp:BoundField DataField="Origin" HeaderText="<%$ Resources:SupplyTrack, Origin %>" />
            <asp:BoundField DataField="Destination" HeaderText="<%$ Resources:SupplyTrack, Destination %>" />
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="TransitTime" HeaderText="<%$ Resources:SupplyTrack, TransitTime %>" />
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkDelete" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
