<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchShipping_Notice" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="AddNewShippingNotice" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="ClearFilters" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="Panel1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateFrom %>" /> <asp:TextBox ID="txtDateFrom" runat="server" />
    <ajax:MaskedEditExtender ID="mskInitialDate" runat="server" TargetControlID="txtDateFrom" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="dteInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtDateFrom" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateTo %>" /> <asp:TextBox ID="txtDateTo" runat="server" />
    <ajax:MaskedEditExtender ID="mskFinalDate" runat="server" TargetControlID="txtDateTo" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="dteFinalDate" runat="server" DatePickerMode="true" TextBoxId="txtDateTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryNumber %>" /> <asp:TextBox ID="txtEntryNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Folio %>" /> <asp:TextBox ID="txtFolio" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DriverName %>" /> <asp:TextBox ID="txtDriverName" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TrailerNumber %>" /> <asp:TextBox ID="txtTrailerNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SealNumber %>" /> <asp:TextBox ID="txtSealNumber" runat="server" />
    <div id="lblSalesOrder" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SalesOrder %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtSalesOrder" runat="server" WebServiceType="SaleOrder" />
    <div id="lblTransportType" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="txtTransportType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:RadioButtonList ID="radStatus" runat="server"><asp:ListItem Value="Open" Selected="True" Text="<%$ Resources:SupplyTrack, Abierta %>" /><asp:ListItem Value="Closed" Text="<%$ Resources:SupplyTrack, Cerrada %>" /><asp:ListItem Value="All" Text="<%$ Resources:SupplyTrack, All %>" /></asp:RadioButtonList>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="Search" />
    <obougrid:Grid ID="grdResults" runat="server" AutoGenerateColumns="false" OnRowDataBound="onRowDataBound" OnDeleteCommand="DeleteShippingNotice">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdShippingNotice" />
        <obougrid:Column DataField="Folio" HeaderText="<%$ Resources:SupplyTrack, Folio %>"><TemplateSettings TemplateId="lnkFolio" /></obougrid:Column>
        <obougrid:Column DataField="ShippingDate" HeaderText="<%$ Resources:SupplyTrack, ShippingDate %>" />
        <obougrid:Column DataField="IdCustomer" HeaderText="<%$ Resources:SupplyTrack, Customer %>" />
        <obougrid:Column DataField="EntryNumber" HeaderText="<%$ Resources:SupplyTrack, EntryNumber %>" />
        <obougrid:Column DataField="DriverName" HeaderText="<%$ Resources:SupplyTrack, DriverName %>" />
        <obougrid:Column DataField="TrailerNumber" HeaderText="<%$ Resources:SupplyTrack, TrailerNumber %>" />
        <obougrid:Column DataField="SealNumber" HeaderText="<%$ Resources:SupplyTrack, SealNumber %>" />
        <obougrid:Column DataField="Closed" HeaderText="<%$ Resources:SupplyTrack, Closed %>" />
        <obougrid:Column><TemplateSettings TemplateId="DeleteMode" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="IdDestinationLocation" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="DeleteMode" runat="server"><Template></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="lnkFolio" runat="server"><Template><a href='Pag_AddShippingNotice.aspx?IdShippingNotice=<%# Eval("IdShippingNotice") %>'><%# Container.Value %></a></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
