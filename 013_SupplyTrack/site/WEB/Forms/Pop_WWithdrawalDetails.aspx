<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_WWithdrawalDetails" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_WWithdrawalDetails (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:HiddenField ID="IdWWithdrawalDetail" runat="server" />
    <asp:HiddenField ID="IdLocation" runat="server" />
    <asp:UpdatePanel ID="udpDetail" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblItem" runat="server" />
    <asp:Label ID="lblItemData" runat="server" />
    <asp:Label ID="lblRequiredQuantity" runat="server" />
    <asp:Label ID="lblRequiredQuantityData" runat="server" />
    <asp:Label ID="lblPartModel" runat="server" />
    <asp:Label ID="lblPartModelData" runat="server" />
    <asp:Label ID="lblShippedQuantity" runat="server" />
    <asp:Label ID="lblShippedQuantityData" runat="server" />
    <asp:Label ID="lblDescription" runat="server" />
    <asp:Label ID="lblDescriptionData" runat="server" />
    <asp:Label ID="lblMissingQuantity" runat="server" />
    <asp:Label ID="lblMissingQuantityData" runat="server" />
    <asp:Label ID="lblUMC" runat="server" />
    <asp:Label ID="lblUMCData" runat="server" />
    <asp:Label ID="lblPendingQuantity" runat="server" />
    <asp:Label ID="lblPendingQuantityData" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <input type="button" id="btnAddWarehouse" runat="server" onclick="OpenWindowAddMerchandiseWarehouse()" />
    <asp:UpdatePanel ID="udpGrids" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblWithoutPackageTitle" runat="server" />
    <table id="WithoutPackageTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdWithoutMerchandize" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdWithoutMerchandize_RowDataBound">
      <Columns>
        <asp:TemplateField><ItemTemplate><%# Eval("ReceptionNumber") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("ReceptionDate", "{0:d}") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("SupplierCustomer") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("OrderNumber") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("ReleaseNumber") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("InvoiceNumber") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("PartModelNumber") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("PartModelDescription") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnSee" Text="<%$ Resources:SupplyTrack, SeeCaption %>" runat="server" OnClientClick="var p=this.nextSibling; p.style.display=p.style.display=='none'?'':'none'; return false;" /><div style="display:none"><asp:GridView ID="grdSerialNumbers" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstRPISerialNumber") %>' OnRowDataBound="grdSerialNumbers_RowDataBound"><Columns><asp:BoundField DataField="SerialNumber" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" /><asp:TemplateField /></Columns></asp:GridView></div></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("ReceivedQuantity", "{0:F3}") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("UMC") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("StatusWMS") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("STCode") %></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Label ID="lblPackagesTitle" runat="server" />
    <table id="PackagesTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackagesFC" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdPackagesFC_PageIndexChanging">
      <Columns>
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnSee" Text="<%$ Resources:SupplyTrack, SeeCaption %>" runat="server" /><asp:Button ID="btnFilter" Text="<%$ Resources:SupplyTrack, Filter %>" runat="server" /><asp:Button ID="btnSeeOrders" Text="<%$ Resources:SupplyTrack, SeeOrders %>" runat="server" /><asp:Button ID="btnSeeRelease" Text="<%$ Resources:SupplyTrack, SeeRelease %>" runat="server" /><asp:Button ID="btnSeeInvoices" Text="<%$ Resources:SupplyTrack, SeeInvoices %>" runat="server" /><asp:TextBox ID="txtNumberFilter" runat="server" /><asp:Label ID="lblIdBLPackage" runat="server" /><asp:Label ID="lblIdReception" runat="server" /><asp:Label ID="lblIdWMSLocation" runat="server" /><asp:Label ID="lblIdStatusWMS" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
      </Columns>
    </asp:GridView>
    <asp:GridView ID="grdPackages" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPackages_RowDataBound" OnRowCommand="grdPackages_RowCommand" OnPreRender="grdPackages_PreRender">
      <Columns>
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnSee" Text="<%$ Resources:SupplyTrack, SeeCaption %>" runat="server" /><asp:Button ID="btnFilter" Text="<%$ Resources:SupplyTrack, Filter %>" runat="server" /><asp:Button ID="btnSeeOrders" Text="<%$ Resources:SupplyTrack, SeeOrders %>" runat="server" /><asp:Button ID="btnSeeRelease" Text="<%$ Resources:SupplyTrack, SeeRelease %>" runat="server" /><asp:Button ID="btnSeeInvoices" Text="<%$ Resources:SupplyTrack, SeeInvoices %>" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FilterByNumber %>" /> <asp:TextBox ID="txtNumberFilter" runat="server" /><asp:Label ID="lblIdBLPackage" runat="server" /><asp:Label ID="lblIdReception" runat="server" /><asp:Label ID="lblIdWMSLocation" runat="server" /><asp:Label ID="lblIdStatusWMS" runat="server" /><asp:GridView ID="grdIdentifiers" runat="server" AutoGenerateColumns="false" AllowPaging="true" ShowFooter="true" OnRowDataBound="grdIdentifiers_RowDataBound" OnPageIndexChanging="grdIdentifiers_PageIndexChanging"><Columns><asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" /><asp:TemplateField /></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:GridView ID="grdPackageContent" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstPackageContent") %>' OnRowDataBound="grdPackageContent_RowDataBound"><Columns><asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, PartModelDescription %>" /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>"><ItemTemplate><asp:Button ID="btnSeeOrders" Text="<%$ Resources:SupplyTrack, SeeOrders %>" runat="server" /><asp:GridView ID="grdOrders" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstOrder") %>' OnRowDataBound="grdOrders_RowDataBound"><Columns><asp:BoundField DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" /></Columns></asp:GridView></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Release %>"><ItemTemplate><asp:Button ID="btnSeeRelease" Text="<%$ Resources:SupplyTrack, SeeRelease %>" runat="server" /><asp:GridView ID="grdRelease" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstRelease") %>' OnRowDataBound="grdRelease_RowDataBound"><Columns><asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" /></Columns></asp:GridView></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:Button ID="btnSeeInvoices" Text="<%$ Resources:SupplyTrack, SeeInvoices %>" runat="server" /><asp:GridView ID="grdInvoices" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstInvoices") %>' OnRowDataBound="grdInvoices_RowDataBound"><Columns><asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /></Columns></asp:GridView></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnRefresh" Text="<%$ Resources:SupplyTrack, Refresh %>" runat="server" OnClick="btnRefresh_Click" />
    <asp:Label ID="lblRefresh" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
