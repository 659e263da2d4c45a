<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchMerchandiseWWithdrawal" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%-- Pop_SearchMerchandiseWWithdrawal (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpHeader" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:RadioButton ID="rdbPart" runat="server" GroupName="partModel" Checked="true" />
    <asp:RadioButton ID="rdbModel" runat="server" GroupName="partModel" />
    <asp:HiddenField ID="hdnPartModelId" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <asp:TextBox ID="txtPartModel" runat="server" />
    <div id="divValidatePart" runat="server"></div>
    <asp:Button ID="btnValidatePart" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidatePart %>" runat="server" OnClick="btnValidatePart_Click" />
    <div id="divValidateModel" runat="server"></div>
    <asp:Button ID="btnValidateModel" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateModel %>" runat="server" OnClick="btnValidateModel_Click" />
    <div id="divSearchPart" runat="server"></div>
    <input type="button" id="btnSearchPart" value="<%$ Resources:SupplyTrack, SearchPart %>" runat="server" onclick="OpenWindowSearchPart()" />
    <div id="divSearchModel" runat="server"></div>
    <input type="button" id="btnSearchModel" value="<%$ Resources:SupplyTrack, SearchModel %>" runat="server" onclick="OpenWindowSearchModel()" />
    <asp:Label ID="lblPartModelDescription" runat="server" />
    <asp:Label ID="lblReception" runat="server" />
    <asp:TextBox ID="txtReception" runat="server" />
    <div id="divSupplier" runat="server"></div>
    <asp:Label ID="lblSupplier" runat="server" />
    <div id="divCustomer" runat="server"></div>
    <asp:Label ID="lblCustomer" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdCustomer" runat="server" />
    <asp:TextBox ID="txtSupplierCustomer" runat="server" />
    <div id="divValidateSupplier" runat="server"></div>
    <asp:Button ID="btnValidateSupplier" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateSupplier %>" runat="server" OnClick="btnValidateSupplier_Click" />
    <div id="divValidateCustomer" runat="server"></div>
    <asp:Button ID="btnValidateCustomer" CausesValidation="false" Text="<%$ Resources:SupplyTrack, ValidateCustomer %>" runat="server" OnClick="btnValidateCustomer_Click" />
    <div id="divSearchSupplier" runat="server"></div>
    <input type="button" id="btnSearchSupplier" value="<%$ Resources:SupplyTrack, SearchSupplier %>" runat="server" onclick="OpenWindowSearchSupplier()" />
    <div id="divSearchCustomer" runat="server"></div>
    <input type="button" id="btnSearchCustomer" value="<%$ Resources:SupplyTrack, SearchCustomer %>" runat="server" onclick="OpenWindowSearchCustomer()" />
    <asp:Label ID="lblSupplierCustomerDescription" runat="server" />
    <asp:Label ID="lblDate" runat="server" />
    <asp:TextBox ID="txtDate" runat="server" />
    <dramcale:Calendar ID="calDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlToValidate="txtDate" ControlExtender="meeDate" Text="*" />
    <asp:Label ID="lblDateFormat" runat="server" />
    <asp:RadioButton ID="rdbDesc" runat="server" GroupName="order" Checked="true" />
    <asp:RadioButton ID="rdbAsc" runat="server" GroupName="order" />
    <asp:Label ID="lblInvoice" runat="server" />
    <asp:TextBox ID="txtInvoice" runat="server" />
    <asp:Label ID="lblOrder" runat="server" />
    <asp:TextBox ID="txtOrder" runat="server" />
    <asp:Label ID="lblRelease" runat="server" />
    <asp:TextBox ID="txtRelease" runat="server" />
    <asp:Label ID="lblStatus" runat="server" />
    <webc:DropDownListEx ID="ddlStatus" runat="server" />
    <asp:Label ID="lblCum" runat="server" />
    <asp:Label ID="lblCumInfo" runat="server" />
    <asp:Label ID="lblWMSLocation" runat="server" />
    <webc:DropDownListEx ID="ddlWMSLocation" runat="server" />
    <asp:Label ID="lblShippedQty" runat="server" />
    <asp:Label ID="lblShippedQtyInfo" runat="server" />
    <asp:Label ID="lblPendingQty" runat="server" />
    <asp:Label ID="lblPendingQtyInfo" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:UpdatePanel ID="udpGrids" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblWithoutPackageTitle" runat="server" />
    <table id="WithoutPackageTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdWithoutMerchandise" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdWithoutMerchandise_RowDataBound" OnPageIndexChanging="grdWithoutMerchandise_PageIndexChanging">
      <Columns>
        <asp:TemplateField><ItemTemplate><%# Eval("ReceptionNumber") %><span style="display:none"><asp:Label ID="lblIdStatusWMS" runat="server" Text='<%# Eval("IdStatusWMS") %>' /><asp:Label ID="lblIdReceptionDetail" runat="server" Text='<%# Eval("IdReceptionDetail") %>' /><asp:Label ID="lblIdStorageWMS" runat="server" Text='<%# Eval("IdStorageWMS") %>' /></span></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="ReceptionDate" DataFormatString="{0:d}" />
        <asp:BoundField DataField="SupplierCustomer" />
        <asp:BoundField DataField="OrderNumber" />
        <asp:BoundField DataField="ReleaseNumber" />
        <asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" />
        <asp:BoundField DataField="PartModelDescription" />
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnSee" Text="<%$ Resources:SupplyTrack, SeeCaption %>" runat="server" /><asp:GridView ID="grdSerialNumbers" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstRPISerialNumber") %>' OnRowDataBound="grdSerialNumbers_RowDataBound"><Columns><asp:BoundField DataField="SerialNumber" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" /><asp:TemplateField><ItemTemplate><asp:CheckBox ID="ckbSerialNumber" runat="server" /><asp:Label ID="lblIdSerialNumber" runat="server" Text='<%# Eval("IdSerialNumber") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="ReceivedQuantity" HeaderText="<%$ Resources:SupplyTrack, ReceivedQuantity %>" />
        <asp:BoundField DataField="UMC" />
        <asp:BoundField DataField="StatusWMS" />
        <asp:BoundField DataField="STCode" />
        <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtQuantity" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="ckbAdd" runat="server" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Label ID="lblPackagesTitle" runat="server" />
    <table id="PackagesTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackagesFC" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdPackagesFC_PageIndexChanging">
      <Columns>
        <asp:TemplateField><ItemTemplate><%# Eval("ReceptionNumber") %></ItemTemplate></asp:TemplateField>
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
        <asp:BoundField DataField="ReceptionDate" DataFormatString="{0:d}" />
        <asp:BoundField DataField="Quantity" />
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnSee" Text="<%$ Resources:SupplyTrack, SeeCaption %>" runat="server" OnClientClick="var p=this.nextSibling; p.style.display=p.style.display=='none'?'':'none'; return false;" /><div style="display:none"><asp:GridView ID="grdIdentifiers" runat="server" AutoGenerateColumns="false" AllowPaging="true" ShowFooter="true" OnRowDataBound="grdIdentifiers_RowDataBound" OnPageIndexChanging="grdIdentifiers_PageIndexChanging"><Columns><asp:TemplateField><ItemTemplate><%# Eval("Number") %></ItemTemplate><FooterTemplate><asp:TextBox ID="txtNumberFilter" runat="server" /></FooterTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:CheckBox ID="ckbIdentifier" runat="server" /><span style="display:none"><asp:Label ID="lblIdPackageIdentifier" runat="server" Text='<%# Eval("IdPackageIdentifier") %>' /></span></ItemTemplate></asp:TemplateField></Columns></asp:GridView><asp:Button ID="btnFilter" Text="<%$ Resources:SupplyTrack, Filter %>" runat="server" CommandName="FilterIdentifier" /></div></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="PackageType" />
        <asp:TemplateField><ItemTemplate><asp:GridView ID="grdPackageContent" runat="server" AutoGenerateColumns="false" ShowHeader="false" DataSource='<%# Eval("LstPackageContent") %>' OnRowDataBound="grdPackageContent_RowDataBound"><Columns><asp:TemplateField /><asp:TemplateField><ItemTemplate><asp:Button ID="btnSeeOrders" Text="<%$ Resources:SupplyTrack, SeeOrders %>" runat="server" OnClientClick="var p=this.nextSibling; p.style.display=p.style.display=='none'?'':'none'; return false;" /><div style="display:none"><asp:GridView ID="grdOrders" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstOrder") %>'><Columns><asp:BoundField DataField="NumeroOrden" /></Columns></asp:GridView></div></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Button ID="btnSeeRelease" Text="<%$ Resources:SupplyTrack, SeeRelease %>" runat="server" OnClientClick="var p=this.nextSibling; p.style.display=p.style.display=='none'?'':'none'; return false;" /><div style="display:none"><asp:GridView ID="grdRelease" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstRelease") %>'><Columns><asp:BoundField DataField="ReleaseNumber" /></Columns></asp:GridView></div></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Button ID="btnSeeInvoices" Text="<%$ Resources:SupplyTrack, SeeInvoices %>" runat="server" OnClientClick="var p=this.nextSibling; p.style.display=p.style.display=='none'?'':'none'; return false;" /><div style="display:none"><asp:GridView ID="grdInvoices" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstInvoices") %>'><Columns><asp:BoundField DataField="NumeroFactura" /></Columns></asp:GridView></div></ItemTemplate></asp:TemplateField><asp:BoundField DataField="PartModelNumber" /><asp:BoundField DataField="PartModelDescription" /><asp:BoundField DataField="QtyCUM" /><asp:BoundField DataField="Total" /><asp:BoundField DataField="ReceivedQuantity" /><asp:TemplateField /></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtQuantity" runat="server" Width="60px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="ckbAdd" runat="server" /><span style="display:none"><asp:Label ID="lblIdBLPackage" runat="server" Text='<%# Eval("IdBLPackage") %>' /><asp:Label ID="lblIdReception" runat="server" Text='<%# Eval("IdReception") %>' /><asp:Label ID="lblIdYMSLocation" runat="server" Text='<%# Eval("IdYMSLocation") %>' /><asp:Label ID="lblInEquipment" runat="server" Text='<%# Eval("InEquipment") %>' /><asp:Label ID="lblIdWMSLocation" runat="server" Text='<%# Eval("IdWMSLocation") %>' /><asp:Label ID="lblIdStatusWMS" runat="server" Text='<%# Eval("IdStatusWMS") %>' /></span></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClick="btnAdd_Click" />
    <asp:HiddenField ID="hdnMercanciaAgregada" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
