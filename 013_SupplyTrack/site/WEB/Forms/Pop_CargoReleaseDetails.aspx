<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_CargoReleaseDetails" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_CargoReleaseDetails (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:HiddenField ID="IdCargoReleaseDetail" runat="server" />
    <asp:HiddenField ID="IdLocation" runat="server" />
    <asp:UpdatePanel ID="udpDetail" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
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
    <asp:UpdatePanel ID="udpMessage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <input type="button" id="btnAddWarehouse" runat="server" onclick="OpenWindowAddMerchandiseWarehouse()" />
    <asp:UpdatePanel ID="udpGrids" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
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
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnSerial" Text="<%$ Resources:SupplyTrack, SerialNumbers %>" runat="server" Visible="false" /><asp:GridView ID="grdSerialNumbers" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstRPISerialNumber") %>' OnRowDataBound="grdSerialNumbers_RowDataBound"><Columns><asp:BoundField DataField="SerialNumber" /><asp:TemplateField /></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><%# Eval("ReceivedQuantity", "{0:F3}") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><%# lblUMCData.Text %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><%# Eval("StatusWMS") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><%# Eval("STCode") %></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblPackagesTitle" runat="server" />
    <table id="PackagesTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackagesFC" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdPackagesFC_PageIndexChanging">
        <Columns>
            <asp:TemplateField />
        </Columns>
    </asp:GridView>
    <asp:GridView ID="grdPackages" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPackages_RowDataBound" OnRowCommand="grdPackages_RowCommand" OnPreRender="grdPackages_PreRender">
        <Columns>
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
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
