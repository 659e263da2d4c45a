<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchReceptionMerchandise" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_SearchReceptionMerchandise (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblNumber" runat="server" />
    <asp:Label ID="lbl_Number" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lbl_CompanyName" runat="server" />
    <asp:Label ID="lblLocation" runat="server" />
    <asp:Label ID="lbl_Location" runat="server" />
    <asp:Label ID="lblType" runat="server" />
    <asp:Label ID="lbl_Type" runat="server" />
    <asp:Label ID="lblAddress" runat="server" />
    <asp:Label ID="lbl_Address" runat="server" />
    <asp:Label ID="lblCityZipCode" runat="server" />
    <asp:Label ID="lbl_CityZipCode" runat="server" />
    <asp:Label ID="lblEstate" runat="server" />
    <asp:Label ID="lbl_Estate" runat="server" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Label ID="lbl_Country" runat="server" />
    <asp:Label ID="lblReceiveBy" runat="server" />
    <asp:Label ID="lblYMSLocation" runat="server" />
    <asp:UpdatePanel ID="udpHeaderCombos" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <ajax:DropDownExtender ID="ddeYMSLocation" runat="server" />
    <asp:TextBox ID="txtYMSLocation" runat="server" />
    <asp:HiddenField ID="hdnYMSLocation" runat="server" />
    <asp:Panel ID="pnlYMSLocation" runat="server" />
    <asp:TreeView ID="tvYMSLocation" runat="server" />
    <input type="text" id="txtBLMaster" runat="server" />
    <input type="hidden" id="hdnIdBLMaster" runat="server" />
    <asp:Label ID="lblGuide" runat="server" />
    <input type="text" id="txtWayBillNumber" runat="server" />
    <input type="hidden" id="hdnIdTransportDocument" runat="server" />
    <asp:Label ID="lblSellOrder" runat="server" />
    <input type="text" id="txtSaleOrderNumber" runat="server" />
    <input type="hidden" id="hdnIdSaleOrder" runat="server" />
    <asp:Label ID="lblEquipment" runat="server" />
    <input type="text" id="txtPackingListNumber" runat="server" />
    <input type="hidden" id="hdnIdPackingList" runat="server" />
    <input type="hidden" id="hdnStateReceived" runat="server" />
    <asp:Label ID="lblPart" runat="server" />
    <input type="text" id="txtPartNumber" runat="server" />
    <input type="hidden" id="hdnIdPart" runat="server" />
    <asp:Label ID="lblBuyInvoice" runat="server" />
    <input type="text" id="txtPurchaseInvoiceNumber" runat="server" />
    <input type="hidden" id="hdnIdPurchaseInvoice" runat="server" />
    <asp:Label ID="lblModel" runat="server" />
    <input type="text" id="txtModelNumber" runat="server" />
    <input type="hidden" id="hdnIdModel" runat="server" />
    <asp:Label ID="lblSellInvoice" runat="server" />
    <input type="text" id="txtSaleInvoiceNumber" runat="server" />
    <input type="hidden" id="hdnIdSaleInvoice" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <input type="text" id="txtSupplierNumber" runat="server" />
    <input type="hidden" id="hdnIdSupplier" runat="server" />
    <asp:Label ID="lblBuyOrder" runat="server" />
    <input type="text" id="txtPurchaseOrderNumber" runat="server" />
    <input type="hidden" id="hdnIdPurchaseOrder" runat="server" />
    <asp:Label ID="lblCustomer" runat="server" />
    <input type="text" id="txtCustomerNumber" runat="server" />
    <input type="hidden" id="hdnIdCustomer" runat="server" />
    <input type="text" id="txtReleaseNumber" runat="server" />
    <input type="hidden" id="hdnIdRelease" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpFirst" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTransitTittle" runat="server" />
    <table id="TransitTable" runat="server"><tr><td></td></tr></table>
    <table><tr><td id="tr_grd1_3" runat="server"></td></tr></table>
    <asp:GridView ID="grd1_3" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grd1_3_PageIndexChanging">
      <Columns>
        <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlStorehousesAll" runat="server" /><asp:CheckBox ID="chkReceive" runat="server" /><asp:TextBox ID="txtTrackingNumber" runat="server" /><asp:TextBox ID="txtControlNumber" runat="server" /><asp:DropDownList ID="ddlCOO" runat="server" /><asp:DropDownList ID="ddlPackage" runat="server" /><asp:TextBox ID="txtBundle" runat="server" /><asp:TextBox ID="txtWeight" runat="server" /><asp:TextBox ID="txtPercentWeight" runat="server" /><asp:TextBox ID="txtReceivedQuantity" runat="server" /><asp:Label ID="lblIdInvoice" runat="server" /><asp:CheckBox ID="chkInspection" runat="server" /><asp:DropDownList ID="ddlStorehouse" runat="server" /><asp:Label ID="lblIdPackingListDetail" runat="server" /><asp:Label ID="lblIdYMSLocation" runat="server" /><asp:Label ID="lblIdBLPackage" runat="server" /><asp:Label ID="lblInEquipment" runat="server" /><asp:Label ID="lblIdInvoiceDetail" runat="server" /><asp:Panel ID="pnlInvoices" runat="server" /><asp:HiddenField ID="hdnInvoiceId" runat="server" /><asp:Label ID="lblIdPackageContent" runat="server" /><asp:CheckBox ID="chkInspectionAll" runat="server" /><asp:Button ID="btnFilter" Text="<%$ Resources:SupplyTrack, Filter %>" runat="server" /><asp:Label ID="lblIdentifierSerial" runat="server" /><asp:Label ID="lblNumber" runat="server" /><asp:Label ID="lblSerialNumber" runat="server" /><asp:Button ID="btnSee" Text="<%$ Resources:SupplyTrack, SeeCaption %>" runat="server" /><asp:Panel ID="pnlFilter" runat="server" /><asp:Button ID="btnOrdersSee" Text="<%$ Resources:SupplyTrack, SeeOrders %>" runat="server" /><asp:Button ID="btnReleasesSee" Text="<%$ Resources:SupplyTrack, SeeReleases %>" runat="server" /><asp:Button ID="btnInvoicesSee" Text="<%$ Resources:SupplyTrack, SeeInvoices %>" runat="server" /><asp:TextBox ID="txtNumber" runat="server" /><asp:TextBox ID="txtSerialNumber" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
      </Columns>
    </asp:GridView>
    <div id="grid1_4" runat="server"></div>
    <asp:GridView ID="grdTransit" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdTransit_RowDataBound" OnPreRender="grdTransit_PreRender">
      <Columns>
        <asp:TemplateField />
        <asp:TemplateField><HeaderTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Storehouse %>" /> <asp:DropDownList ID="ddlStorehousesAll" runat="server" DataTextField="StorehouseName" DataValueField="IdStorehouse" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InspectAll %>" /> <asp:CheckBox ID="chkInspectionAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:DropDownList ID="ddlStorehouse" runat="server" DataSource='<%# Eval("LstStorehouses") %>' DataTextField="StorehouseName" DataValueField="IdStorehouse" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Inspection %>" /> <asp:CheckBox ID="chkInspection" runat="server" /><span style="display:none"><asp:Label ID="lblIdInvoice" runat="server" Text='<%# Eval("IdInvoice") %>' /><asp:Label ID="lblIdPackingListDetail" runat="server" Text='<%# Eval("IdPackingListDetail") %>' /><asp:Label ID="lblIdYMSLocation" runat="server" Text='<%# Eval("IdYMSLocation") %>' /></span></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="OrderNumber" />
        <asp:BoundField DataField="InvoiceNumber" />
        <asp:BoundField DataField="PartModelNumber" />
        <asp:BoundField DataField="PartModelDescription" />
        <asp:BoundField DataField="QtyCUM" />
        <asp:TemplateField />
        <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtReceivedQuantity" runat="server" Width="70px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtTrackingNumber" runat="server" Width="90px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtControlNumber" runat="server" Width="90px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlCOO" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlPackage" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtBundle" runat="server" Width="50px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtWeight" runat="server" Width="70px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtPercentWeight" runat="server" Width="50px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:BoundField DataField="CantidadXEmpaque" />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:BoundField DataField="ReleaseNumber" />
        <asp:TemplateField />
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkReceive" runat="server" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Label ID="lblPackageInTransit" runat="server" />
    <table id="TablePackageinTransit" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grd2_3" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grd2_3_PageIndexChanging">
      <Columns>
        <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlStorehousesAll" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Receive %>" /> <asp:CheckBox ID="chkReceive" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TrackingNumber %>" /> <asp:TextBox ID="txtTrackingNumber" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ControlNumber %>" /> <asp:TextBox ID="txtControlNumber" runat="server" />COO <asp:DropDownList ID="ddlCOO" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Package %>" /> <asp:DropDownList ID="ddlPackage" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bundle %>" /> <asp:TextBox ID="txtBundle" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Weight %>" /> <asp:TextBox ID="txtWeight" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WeightPercentage %>" /> <asp:TextBox ID="txtPercentWeight" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReceivedQuantity %>" /> <asp:TextBox ID="txtReceivedQuantity" runat="server" /><asp:Label ID="lblIdInvoice" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Inspection %>" /> <asp:CheckBox ID="chkInspection" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Storehouse %>" /> <asp:DropDownList ID="ddlStorehouse" runat="server" /><asp:Label ID="lblIdPackingListDetail" runat="server" /><asp:Label ID="lblIdYMSLocation" runat="server" /><asp:Label ID="lblIdBLPackage" runat="server" /><asp:Label ID="lblInEquipment" runat="server" /><asp:Label ID="lblIdInvoiceDetail" runat="server" /><asp:Panel ID="pnlInvoices" runat="server" /><asp:HiddenField ID="hdnInvoiceId" runat="server" /><asp:Label ID="lblIdPackageContent" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InspectAll %>" /> <asp:CheckBox ID="chkInspectionAll" runat="server" /><asp:Button ID="btnFilter" Text="<%$ Resources:SupplyTrack, Filter %>" runat="server" /><asp:Label ID="lblIdentifierSerial" runat="server" /><asp:Label ID="lblNumber" runat="server" /><asp:Label ID="lblSerialNumber" runat="server" /><asp:Button ID="btnSee" Text="<%$ Resources:SupplyTrack, SeeCaption %>" runat="server" /><asp:Panel ID="pnlFilter" runat="server" /><asp:Button ID="btnOrdersSee" Text="<%$ Resources:SupplyTrack, SeeOrders %>" runat="server" /><asp:Button ID="btnReleasesSee" Text="<%$ Resources:SupplyTrack, SeeReleases %>" runat="server" /><asp:Button ID="btnInvoicesSee" Text="<%$ Resources:SupplyTrack, SeeInvoices %>" runat="server" /><asp:TextBox ID="txtNumber" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="txtSerialNumber" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
      </Columns>
    </asp:GridView>
    <asp:GridView ID="grdPackageinTransit" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPackageinTransit_RowDataBound" OnRowCommand="grdPackageinTransit_RowCommand" OnPreRender="grdPackageinTransit_PreRender">
      <Columns>
        <asp:TemplateField><HeaderTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Storehouse %>" /> <asp:DropDownList ID="ddlStorehousesAll" runat="server" DataTextField="StorehouseName" DataValueField="IdStorehouse" /></HeaderTemplate><ItemTemplate></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:BoundField DataField="Quantity" />
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdentifierSerial" runat="server" Visible="false" /><asp:Button ID="btnSee" Text="<%$ Resources:SupplyTrack, SeeCaption %>" runat="server" OnClientClick="var p=this.nextSibling; p.style.display=p.style.display=='none'?'':'none'; return false;" /><asp:Panel ID="pnlFilter" runat="server" style="display:none"><asp:GridView ID="FlyoutGrid" runat="server" AutoGenerateColumns="false" AllowPaging="true" ShowFooter="true" OnRowDataBound="FlyoutGrid_RowDataBound" OnPageIndexChanging="FlyoutGrid_PageIndexChanging"><Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblNumber" runat="server" Text='<%# Eval("Number") %>' /></ItemTemplate><FooterTemplate><asp:TextBox ID="txtNumber" runat="server" /></FooterTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Label ID="lblSerialNumber" runat="server" Text='<%# Eval("SerialNumber") %>' /></ItemTemplate><FooterTemplate><asp:TextBox ID="txtSerialNumber" runat="server" /></FooterTemplate></asp:TemplateField></Columns></asp:GridView><asp:Button ID="btnFilter" Text="<%$ Resources:SupplyTrack, Filter %>" runat="server" CommandName="FilterIdentifier" /></asp:Panel></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="PackageType" />
        <asp:TemplateField><ItemTemplate><asp:GridView ID="grdDetails" runat="server" AutoGenerateColumns="false" ShowHeader="false" DataSource='<%# Eval("LstPackageContent") %>' OnRowDataBound="grdDetails_RowDataBound"><Columns><asp:TemplateField /><asp:TemplateField><ItemTemplate><asp:Button ID="btnOrdersSee" Text="<%$ Resources:SupplyTrack, SeeOrders %>" runat="server" OnClientClick="var p=this.nextSibling; p.style.display=p.style.display=='none'?'':'none'; return false;" /><div style="display:none"><asp:GridView ID="grdOrders" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstOrder") %>'><Columns><asp:BoundField DataField="NumeroOrden" /></Columns></asp:GridView></div></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Button ID="btnReleasesSee" Text="<%$ Resources:SupplyTrack, SeeReleases %>" runat="server" OnClientClick="return false;" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Button ID="btnInvoicesSee" Text="<%$ Resources:SupplyTrack, SeeInvoices %>" runat="server" OnClientClick="var p=this.nextSibling; p.style.display=p.style.display=='none'?'':'none'; return false;" /><asp:Panel ID="pnlInvoices" runat="server" style="display:none"><asp:GridView ID="grdInvoices" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstInvoices") %>'><Columns><asp:TemplateField><ItemTemplate><asp:HiddenField ID="hdnInvoiceId" runat="server" Value='<%# Eval("IdFactura") %>' /><%# Eval("NumeroFactura") %></ItemTemplate></asp:TemplateField></Columns></asp:GridView></asp:Panel></ItemTemplate></asp:TemplateField><asp:BoundField DataField="PartModelNumber" /><asp:BoundField DataField="PartModelDescription" /><asp:BoundField DataField="QtyCUM" /><asp:BoundField DataField="Total" /><asp:TemplateField /><asp:TemplateField><ItemTemplate><span style="display:none"><asp:Label ID="lblIdPackageContent" runat="server" Text='<%# Eval("IdPackageContent") %>' /></span><asp:TextBox ID="txtReceivedQuantity" runat="server" Width="70px" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Storehouse %>" /> <asp:DropDownList ID="ddlStorehouse" runat="server" DataSource='<%# Eval("LstStorehouses") %>' DataTextField="StorehouseName" DataValueField="IdStorehouse" /></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Inspection %>" /> <asp:CheckBox ID="chkInspection" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkReceive" runat="server" /><span style="display:none"><asp:Label ID="lblIdYMSLocation" runat="server" Text='<%# Eval("IdYMSLocation") %>' /><asp:Label ID="lblIdBLPackage" runat="server" Text='<%# Eval("IdBLPackage") %>' /><asp:Label ID="lblInEquipment" runat="server" Text='<%# Eval("InEquipment") %>' /><asp:Label ID="lblIdInvoiceDetail" runat="server" Text='<%# Eval("IdInvoiceDetail") %>' /></span></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:UpdatePanel ID="udpGeneralButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
