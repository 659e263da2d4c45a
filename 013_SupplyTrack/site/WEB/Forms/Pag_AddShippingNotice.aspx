<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddShippingNotice" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <input type="button" id="btnNew" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="btnSearch" value="<%$ Resources:SupplyTrack, Search %>" runat="server" CausesValidation="false" onserverclick="Search" />
    <asp:Button ID="btnImprime" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" OnClientClick="printShippingNotice(); return false;" />
    <input type="button" id="btnClear" value="<%$ Resources:SupplyTrack, Clear %>" runat="server" />
    <table><tr><td id="tdCreateInvoice" runat="server"></td></tr></table>
    <asp:Button ID="btnCreateInvoiceFromSNO" Text="<%$ Resources:SupplyTrack, CreateInvoiceFromSNO %>" runat="server" OnClick="btnCreateInvoice_Click" />
    <asp:UpdatePanel ID="Mainupdate" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
    <asp:Panel ID="PanelHeader" runat="server" />
    <asp:Label ID="lblState" runat="server" />
    <asp:Label ID="lblEstado" runat="server" />
    <asp:TextBox ID="txtDateFrom" runat="server" />
    <ajax:MaskedEditExtender ID="mskInitialDate" runat="server" TargetControlID="txtDateFrom" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="dteInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtDateFrom" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <div id="lblAttachedFile" runat="server"></div>
    <asp:HiddenField ID="hdnIdShippingNotice" runat="server" />
    <asp:Button ID="btnAttachedFiles" Text="<%$ Resources:SupplyTrack, AttachedFiles %>" runat="server" OnClick="btnAttachedFiles_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Folio %>" /> <asp:TextBox ID="txtFolio" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldFolio" runat="server" ControlToValidate="txtFolio" Text="*" />
    <div id="lblTransportType" runat="server"></div>
    <asp:HiddenField ID="hdnIdTransportType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="txtTransportType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="txtTransportType_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Destination %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtDestination" runat="server" WebServiceType="CustomerLocation" />
    <div id="lblContainer" runat="server"></div>
    <asp:Button ID="btnContainers" Text="<%$ Resources:SupplyTrack, Containers %>" runat="server" CausesValidation="false" OnClick="btnContainer_Click" />
    <asp:Label ID="lblTransportID" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportId %>" /> <asp:TextBox ID="txtTransportID" runat="server" />
    <div id="lblEntryNumber" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryNumber %>" /> <asp:TextBox ID="txtEntryNumber" runat="server" />
    <asp:RequiredFieldValidator ID="requiredtxtEntryNumber" runat="server" ControlToValidate="txtEntryNumber" Text="*" />
    <div id="lblDriverName" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DriverName %>" /> <asp:TextBox ID="txtDriverName" runat="server" />
    <div id="lblComment" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comment %>" /> <asp:TextBox ID="txtComment" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="Apply" />
    <asp:Panel ID="PanelColumns" runat="server" />
    <obougrid:Grid ID="grdResults" runat="server" AutoGenerateColumns="false" AllowAddingRecords="false" OnRowDataBound="onRowDataBound" OnUpdateCommand="EditShippingNotice" OnInsertCommand="InsertShippingNotice">
      <Columns>
        <obougrid:Column DataField="IdShippingNoticeDetail" HeaderText="<%$ Resources:SupplyTrack, Shipped %>"><TemplateSettings TemplateId="ShippedMode" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="IdShippingNoticeDetail" />
        <obougrid:Column DataField="SalesOrderNumber" HeaderText="<%$ Resources:SupplyTrack, SalesOrderNumber %>" />
        <obougrid:Column DataField="LineNumber" HeaderText="<%$ Resources:SupplyTrack, LineNumber %>" />
        <obougrid:Column DataField="QuantityRequest" HeaderText="<%$ Resources:SupplyTrack, QuantityRequest %>" />
        <obougrid:Column DataField="CustomerPO" HeaderText="<%$ Resources:SupplyTrack, CustomerPO %>" />
        <obougrid:Column DataField="Project" HeaderText="<%$ Resources:SupplyTrack, Project %>" />
        <obougrid:Column DataField="SKID" HeaderText="<%$ Resources:SupplyTrack, Skid %>" />
        <obougrid:Column DataField="SKIDNumber" HeaderText="<%$ Resources:SupplyTrack, SKIDNumber %>" />
        <obougrid:Column DataField="QuantityShipped" HeaderText="<%$ Resources:SupplyTrack, QuantityShipped %>" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, PiecesPerBox %>" DataField="QuantityPiecesPerBox" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, BoxesPerSKID %>" DataField="QuantityBoxesPerSKID" />
        <obougrid:Column DataField="QuantityOfBundles" HeaderText="<%$ Resources:SupplyTrack, QtyBundles %>" />
        <obougrid:Column DataField="TotalWeight" HeaderText="<%$ Resources:SupplyTrack, TotalWeight %>" />
        <obougrid:Column DataField="WeightPerBox" HeaderText="<%$ Resources:SupplyTrack, WeightPerBox %>" />
        <obougrid:Column DataField="PackagePercentWeight" HeaderText="<%$ Resources:SupplyTrack, PackagePercentWeight %>" />
        <obougrid:Column DataField="SKIDHeight" HeaderText="<%$ Resources:SupplyTrack, SKIDHeight %>" />
        <obougrid:Column DataField="SKIDWidth" HeaderText="<%$ Resources:SupplyTrack, SKIDWidth %>" />
        <obougrid:Column DataField="SKIDLength" HeaderText="<%$ Resources:SupplyTrack, SKIDLength %>" />
        <obougrid:Column DataField="TrackingNumber" HeaderText="<%$ Resources:SupplyTrack, TrackingNumber %>" />
        <obougrid:Column DataField="Comments" HeaderText="<%$ Resources:SupplyTrack, Comments %>" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, CarrierShippingInstructions %>" DataField="CarriersShippingInstructions" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, PackingListNumber %>" DataField="PackingListNumber" />
        <obougrid:Column DataField="IdShippingNoticeDetail" HeaderText="<%$ Resources:SupplyTrack, Delete %>"><TemplateSettings TemplateId="deleteEditTemplate" /></obougrid:Column>
        <obougrid:Column DataField="IdShippingNoticeDetail" HeaderText="<%$ Resources:SupplyTrack, History %>"><TemplateSettings TemplateId="templateHistory" /></obougrid:Column>
        <obougrid:Column DataField="IdShippingNoticeDetail" HeaderText=""><TemplateSettings TemplateId="templateModification" /></obougrid:Column>
        <obougrid:Column DataField="Comments" HeaderText="<%$ Resources:SupplyTrack, Comments %>"><TemplateSettings TemplateId="tmpltComment" /></obougrid:Column>
        <obougrid:Column DataField="SalesOrderNumber" HeaderText="<%$ Resources:SupplyTrack, SalesOrderNumber %>"><TemplateSettings TemplateId="templateSalesOrder" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="IdParte"><TemplateSettings TemplateId="TemplateParte" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, CustomerInvoice %>" DataField="CustomerInvoice" />
        <obougrid:Column DataField="DeliveryTime" HeaderText="<%$ Resources:SupplyTrack, DeliveryTime %>" />
        <obougrid:Column Visible="false" DataField="IdSalesOrderDetail" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="ShippedMode" runat="server"><Template><img id="ImgShippedIndicator" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="addTemplate" runat="server"><Template></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="deleteEditTemplate" runat="server"><Template><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditSNDTemplate" runat="server"><Template></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="templateHistory" runat="server"><Template><a href="#" onclick="event.stopPropagation(); window.open('Pop_HistoryShippingNotice.aspx?IdDetail=<%# Container.Value %>', 'MyOpenWindowHistory', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=800,height=400'); return false;"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, History %>" /></a></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="templateModification" runat="server"><Template></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tmpltComment" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="templateSalesOrder" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TemplateParte" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:HyperLink ID="lnkExportExcel" runat="server" />
    <asp:Button ID="btnAddDetail" Text="<%$ Resources:SupplyTrack, AddDetail %>" runat="server" OnClientClick="addPanel.Open(); return false;" />
    <asp:Button ID="btnConfirm" Text="<%$ Resources:SupplyTrack, Confirm %>" runat="server" OnClick="Confirm" />
    <asp:Button ID="btnAddDetailByModel" Text="<%$ Resources:SupplyTrack, AddDetailByModel %>" runat="server" OnClientClick="DialogDetailByModel.Open(); return false;" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClick="Close" />
    <asp:Label ID="Error" runat="server" />
    <uc:ModalProgress ID="ModalProgress2" runat="server" />
    <dramwind:Dialog ID="addPanel" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SalesOrder %>" /> <asp:TextBox ID="txtSalesOrder" runat="server" onchange="findSalesOrder();" />
    <asp:HiddenField ID="hfdIdSalesOrder" runat="server" />
    <asp:CustomValidator ID="ValidatorFieldSalesOrder" runat="server" ValidationGroup="Detail" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomerPO %>" /> <asp:TextBox ID="txtCustomerPO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsInvoice %>" /> <asp:TextBox ID="txtCustomsInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LineNumber %>" /> <asp:TextBox ID="txtLineNumber" runat="server" onchange="findSalesOrderLine();" />
    <asp:HiddenField ID="hfdIdSalesOrderItem" runat="server" />
    <span id="lblPartNumber"></span>
    <asp:CustomValidator ID="customtxtLineNumber" runat="server" ValidationGroup="Detail" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityRequest %>" /> <asp:TextBox ID="txtQuantityRequest" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ValidationGroup="Detail" ControlToValidate="requiredQtyByModel" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CarrierInstructions %>" /> <asp:TextBox ID="txtCarrierInstructions" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldCarrierInstructions" runat="server" ValidationGroup="Detail" ControlToValidate="txtCarrierInstructions" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Project %>" /> <asp:TextBox ID="txtProject" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldProject" runat="server" ValidationGroup="Detail" ControlToValidate="txtProject" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QtyPerSKID %>" /> <asp:TextBox ID="txtQtyPerSKID" runat="server" />
    <asp:RangeValidator ID="RgvQtyPerSKID" runat="server" ValidationGroup="Detail" ControlToValidate="txtQtyPerSKID" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackingListNumber %>" /> <asp:TextBox ID="txtPLNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TotalWeight %>" /> <asp:TextBox ID="txtTotalWeight" runat="server" />
    <asp:RangeValidator ID="RgvTotalWeight" runat="server" ValidationGroup="Detail" ControlToValidate="txtTotalWeight" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldWeight" runat="server" ValidationGroup="Detail" ControlToValidate="txtSKIDHeight" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QtyBundles %>" /> <asp:TextBox ID="txtQtyBundles" runat="server" />
    <asp:RangeValidator ID="RgvQtyBundles" runat="server" ValidationGroup="Detail" ControlToValidate="txtQtyBundles" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackagePercentWeight %>" /> <asp:TextBox ID="txtPackagePercentWeight" runat="server" />
    <asp:RangeValidator ID="RgvPackagePercentWeight" runat="server" ValidationGroup="Detail" ControlToValidate="txtPackagePercentWeight" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QtyPerBox %>" /> <asp:TextBox ID="txtQtyPerBox" runat="server" />
    <asp:RangeValidator ID="RgvQtyPerBox" runat="server" ValidationGroup="Detail" ControlToValidate="txtQtyPerBox" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityShipped %>" /> <asp:TextBox ID="txtQuantityShipped" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldQuantityShipped" runat="server" ValidationGroup="Detail" ControlToValidate="txtQuantityShipped" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WeightPerBox %>" /> <asp:TextBox ID="txtWeightPerBox" runat="server" />
    <asp:RangeValidator ID="RgvWeightPerBox" runat="server" ValidationGroup="Detail" ControlToValidate="txtWeightPerBox" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SKIDNumber %>" /> <asp:TextBox ID="txtSKIDNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TrackingNumber %>" /> <asp:TextBox ID="txtTrackingNumber" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldTrackingNumber" runat="server" ValidationGroup="Detail" ControlToValidate="txtTrackingNumber" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BXSSKID %>" /> <asp:RadioButtonList ID="radBXSSKID" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtComments" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SKIDHeight %>" /> <asp:TextBox ID="txtSKIDHeight" runat="server" />
    <asp:RangeValidator ID="RgvSKIDHeight" runat="server" ValidationGroup="Detail" ControlToValidate="txtSKIDHeight" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SKIDWidth %>" /> <asp:TextBox ID="txtSKIDWidth" runat="server" />
    <asp:RangeValidator ID="RgvSKIDWidth" runat="server" ValidationGroup="Detail" ControlToValidate="txtSKIDWidth" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SKIDLength %>" /> <asp:TextBox ID="txtSKIDLength" runat="server" />
    <asp:RangeValidator ID="RgvSKIDLength" runat="server" ValidationGroup="Detail" ControlToValidate="txtSKIDLength" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CausesValidation="false" OnClientClick="if (!insertShippingNoticeDetail()) { this.disabled = false; return false; }" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClientClick="addPanel.Close(); return false;" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="DialogDetailByModel" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <asp:TextBox ID="txtAutoModel" runat="server" />
    <asp:HiddenField ID="hdfIdModel" runat="server" />
    <asp:RequiredFieldValidator ID="validartorModel" runat="server" ValidationGroup="Detail" ControlToValidate="txtAutoModel" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RequiredQuantity %>" /> <asp:TextBox ID="requiredQtyByModel" runat="server" onchange="fillDetailByModel();" />
    <asp:RequiredFieldValidator ID="RequiredRequiredQtyByModel" runat="server" ValidationGroup="Detail" ControlToValidate="requiredQtyByModel" Text="*" />
    <asp:Panel ID="Panel1" runat="server" />
    <%-- the model's open sales order lines (FillgrdSalesOrder, on the grid's Rebind), the quantity required spread over them; the code reads the 5th and 6th cells' boxes --%>
    <obougrid:Grid ID="grdDetailByModel" runat="server" AutoGenerateColumns="false" OnRebind="grdDetailByModel_Rebind" OnRowDataBound="grdDetailByModel_DataBound">
      <Columns>
        <obougrid:Column DataField="SalesOrderNumber" HeaderText="<%$ Resources:SupplyTrack, SalesOrderNumber %>" />
        <obougrid:Column DataField="LineNumber" HeaderText="<%$ Resources:SupplyTrack, LineNumber %>" />
        <obougrid:Column DataField="OrderDateS" HeaderText="<%$ Resources:SupplyTrack, DeliveryTime %>" />
        <obougrid:Column DataField="QuantityRequest" HeaderText="<%$ Resources:SupplyTrack, PendingQuantity %>" />
        <obougrid:Column DataField="QuantityShipped" HeaderText="<%$ Resources:SupplyTrack, RequiredQuantity %>"><TemplateSettings TemplateId="TmplQtyRequired" /></obougrid:Column>
        <obougrid:Column DataField="CustomerPO" HeaderText="<%$ Resources:SupplyTrack, CustomerPO %>"><TemplateSettings TemplateId="TmplCustomerPO" /></obougrid:Column>
        <obougrid:Column Visible="false" DataField="IdSalesOrderDetail" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="TmplQtyRequired" runat="server"><Template><asp:TextBox ID="txtQtyRequired" runat="server" Text='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TmplCustomerPO" runat="server"><Template><asp:TextBox ID="txtPOCustomer" runat="server" Text='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <input type="button" value="<%= GetGlobalResourceObject("SupplyTrack", "Accept") %>" onclick="insertDetailByModel();" />
    </dramwind:Dialog>
    <asp:Button ID="Button1" runat="server" style="display:none" />
    <asp:Button ID="Button2" runat="server" style="display:none" />
    <asp:HiddenField ID="hdfResult" runat="server" />
    <dramwind:Dialog ID="owdAutogenerateInvoiceNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Label ID="lblInvoiceErrorMessage" runat="server" />
    <input type="button" id="inpCancelAutogenerate" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    <input type="button" id="inpAcceptAutogenerate" value="<%$ Resources:SupplyTrack, Accept %>" runat="server" />
    <asp:UpdatePanel ID="UpdContainers" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgContainer" runat="server">
        <asp:GridView ID="grdContainers" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdContainer" OnRowDeleting="grdContainers_RowDeleting" OnRowCommand="grdContainers_RowCommand" OnPageIndexChanging="grdContainers_PageIndexChanging" OnRowEditing="grdContainers_RowEditing" OnRowCancelingEdit="grdContainers_RowCancelingEdit" OnRowUpdating="grdContainers_RowUpdating">
          <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Name %>">
              <ItemTemplate><asp:Label ID="lblddlContainers" runat="server" Text='<%# Eval("Nombre") %>' /></ItemTemplate>
              <EditItemTemplate><asp:DropDownList ID="ddlEquipmentTypeDlgE" runat="server" /></EditItemTemplate>
              <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentType %>" /> <asp:DropDownList ID="ddlEquipmentTypeDlg" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Container %>">
              <ItemTemplate><asp:Label ID="grdlblContainers" runat="server" Text='<%# Eval("container") %>' /></ItemTemplate>
              <EditItemTemplate><asp:TextBox ID="grdtxtContainersE" runat="server" /></EditItemTemplate>
              <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Containers %>" /> <asp:TextBox ID="grdtxtContainers" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
              <ItemTemplate><asp:Button ID="btnEditContainer" Text="<%$ Resources:SupplyTrack, EditContainer %>" runat="server" CausesValidation="false" CommandName="Edit" /><asp:Button ID="btnDeleteContainers" Text="<%$ Resources:SupplyTrack, DeleteContainers %>" runat="server" CausesValidation="false" CommandName="Delete" /><asp:Button ID="btnSeals" Text="<%$ Resources:SupplyTrack, Seals %>" runat="server" CausesValidation="false" CommandName="btnSealsOnRegister" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate>
              <EditItemTemplate><asp:Button ID="btnUpdateContainer" Text="<%$ Resources:SupplyTrack, UpdateContainer %>" runat="server" CausesValidation="false" CommandName="Update" /><asp:Button ID="btnCancelContainer" Text="<%$ Resources:SupplyTrack, CancelContainerEdit %>" runat="server" CausesValidation="false" CommandName="Cancel" /></EditItemTemplate>
              <FooterTemplate><asp:Button ID="btnAddContainers" Text="<%$ Resources:SupplyTrack, AddContainers %>" runat="server" CausesValidation="false" OnClick="btnAddContainer_Click" /><asp:Button ID="btnSeals" Text="<%$ Resources:SupplyTrack, Seals %>" runat="server" CausesValidation="false" CommandName="btnSealsOnFotter" /></FooterTemplate>
            </asp:TemplateField>
          </Columns>
        </asp:GridView>
        <span id="lblErrorTextCont"></span>
        <asp:Button ID="btnApplyContainer" Text="<%$ Resources:SupplyTrack, ApplyContainer %>" runat="server" CausesValidation="false" OnClick="btnApplyContainer_Click" />
    </dramwind:Dialog>
    <asp:HiddenField ID="hdnLstContainers" runat="server" />
    <asp:UpdatePanel ID="udpSeals" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgSeals" runat="server">
        <asp:GridView ID="grdSeals" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdSealXContainer" OnRowDeleting="grdSeals_RowDeleting" OnPageIndexChanging="grdSeals_PageIndexChanging">
          <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Seal %>">
              <ItemTemplate><asp:Label ID="grdlblSeal" runat="server" Text='<%# Eval("Seal") %>' /></ItemTemplate>
              <FooterTemplate><asp:TextBox ID="grdtxtSeal" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
              <ItemTemplate><asp:Button ID="btnDeleteSeal" Text="<%$ Resources:SupplyTrack, DeleteSeal %>" runat="server" CausesValidation="false" CommandName="Delete" /></ItemTemplate>
              <FooterTemplate><asp:Button ID="btnAddSeal" Text="<%$ Resources:SupplyTrack, AddSeal %>" runat="server" CausesValidation="false" OnClick="btnAddSeal_Click" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Container %>"><ItemTemplate><asp:Label ID="grdSealLabelContainer" runat="server" Text='<%# Eval("RegisterContainer") %>' /></ItemTemplate></asp:TemplateField>
          </Columns>
        </asp:GridView>
        <span id="lblErrorText"></span>
        <asp:Button ID="btnApplySeal" Text="<%$ Resources:SupplyTrack, ApplySeal %>" runat="server" CausesValidation="false" OnClick="btnApplySeal_Click" />
    </dramwind:Dialog>
    <asp:HiddenField ID="hdnRegistroContenedor" runat="server" />
    <asp:HiddenField ID="hdnIdContainer" runat="server" />
<script type="text/javascript">
function dlgErrorText(text) { document.getElementById('lblErrorText').innerHTML = text; }
function dlgErrorTextCont(text) { document.getElementById('lblErrorTextCont').innerHTML = text; }
function ConfirmDeleteShippedDetail() { return false; }
function printShippingNotice() { stOpenWindow('<%= ResolveUrl("~/Formas/ImpresionDocumentos.aspx") %>?Tipo=DSN&Format=1&Id=' + document.getElementById('<%= hdnIdShippingNotice.ClientID %>').value); }
function findSalesOrder() {
    document.getElementById('<%= hfdIdSalesOrder.ClientID %>').value = document.getElementById('<%= hfdIdSalesOrderItem.ClientID %>').value = '';
    var order = document.getElementById('<%= txtSalesOrder.ClientID %>').value;
    if (order) stPageMethod('GetIDSalesOrder', { SalesOrderNumber: order }, function (id) { document.getElementById('<%= hfdIdSalesOrder.ClientID %>').value = id; findSalesOrderLine(); });
}
function findSalesOrderLine() {
    var item = document.getElementById('<%= hfdIdSalesOrderItem.ClientID %>'), idOrder = document.getElementById('<%= hfdIdSalesOrder.ClientID %>').value, line = document.getElementById('<%= txtLineNumber.ClientID %>').value;
    item.value = document.getElementById('lblPartNumber').innerHTML = '';
    if (!idOrder || !line) return;
    $.ajax({ url: '<%= URLWebServiceSalesOrderItem %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
        data: JSON.stringify({ numeroSalesOrder: '', idSaleOrder: idOrder, item: line }),
        success: function (data) {
            if (data.d.length > 0) item.value = data.d[0].ID;
            ValidatorValidate(document.getElementById('<%= customtxtLineNumber.ClientID %>'), 'Detail');
            if (!item.value) return;
            stPageMethod('GetPartNumber', { idSalesOrderDetail: String(data.d[0].ID), idShippingNoticeDetail: '' }, function (part) {
                var quantity = document.getElementById('<%= txtQuantityRequest.ClientID %>');
                document.getElementById('lblPartNumber').textContent = (part[0] || '') + ' ' + (part[1] || '');
                if (!quantity.value && parseFloat(part[3]) > 0) quantity.value = part[3];
            });
        } });
}
function evaluaHfdIDSO(source, args) { args.IsValid = document.getElementById('<%= hfdIdSalesOrderItem.ClientID %>').value != ''; }
function insertShippingNoticeDetail() {
    var line = document.getElementById('<%= customtxtLineNumber.ClientID %>'), args = { IsValid: true };
    ValidatorValidate(line, 'Detail');
    evaluaHfdIDSO(line, args);
    if (!args.IsValid) return false;
    var value = function (id) { var e = document.getElementById(id); return e ? e.value : ''; };
    var skid = document.querySelector('#<%= radBXSSKID.ClientID %> input:checked');
    var fields = { Project: '<%= txtProject.ClientID %>', CustomerPO: '<%= txtCustomerPO.ClientID %>', CustomerInvoice: '<%= txtCustomsInvoice.ClientID %>',
        IdSalesOrderDetail: '<%= hfdIdSalesOrderItem.ClientID %>', CarriersShippingInstructions: '<%= txtCarrierInstructions.ClientID %>',
        TrackingNumber: '<%= txtTrackingNumber.ClientID %>', Comments: '<%= txtComments.ClientID %>', PackagePercentWeight: '<%= txtPackagePercentWeight.ClientID %>',
        QuantityShipped: '<%= txtQuantityShipped.ClientID %>', QuantityOfBundles: '<%= txtQtyBundles.ClientID %>', SKIDNumber: '<%= txtSKIDNumber.ClientID %>',
        QuantityBoxesPerSKID: '<%= txtQtyPerSKID.ClientID %>', QuantityPiecesPerBox: '<%= txtQtyPerBox.ClientID %>', WeightPerBox: '<%= txtWeightPerBox.ClientID %>',
        TotalWeight: '<%= txtTotalWeight.ClientID %>', SKIDHeight: '<%= txtSKIDHeight.ClientID %>', SKIDLength: '<%= txtSKIDLength.ClientID %>',
        SKIDWidth: '<%= txtSKIDWidth.ClientID %>', QuantityRequest: '<%= txtQuantityRequest.ClientID %>', PackingListNumber: '<%= txtPLNumber.ClientID %>' };
    var record = ['SKID=' + encodeURIComponent(skid ? skid.value : 'False'), 'IdPackingListDetail='];
    for (var name in fields) record.push(name + '=' + encodeURIComponent(value(fields[name])));
    document.forms[0].elements['<%= grdResults.UniqueID %>'].value = 'insert|' + record.join('&');
    return true;
}
// Add detail by model: the model picked (hdfIdModel) and the quantity typed ask the grid for the model's lines again (its
// Rebind, a postback after which the dialog opens again); Accept stores the lines with a quantity (the page method
// InsertDetail) and presses the hidden Button1, on whose postback the code lists the notice's lines again
$(function () {
    $('#<%= txtAutoModel.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWebServiceModel %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: JSON.stringify({ Value: request.term }) }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value + ' ' + (item.sID || ''), value: item.Value, id: item.ID }; })); } });
        },
        select: function (event, ui) { $(this).val(ui.item.value); $('#<%= hdfIdModel.ClientID %>').val(ui.item.id); fillDetailByModel(); return false; }
    });
    if (sessionStorage.getItem('DetailByModel')) { sessionStorage.removeItem('DetailByModel'); DialogDetailByModel.Open(); }
});
function fillDetailByModel() {
    var form = document.forms[0];
    if (!document.getElementById('<%= hdfIdModel.ClientID %>').value || !document.getElementById('<%= requiredQtyByModel.ClientID %>').value) return;
    sessionStorage.setItem('DetailByModel', '1');
    form.elements['<%= grdDetailByModel.UniqueID %>'].value = 'rebind|';
    form.submit();
}
function insertDetailByModel() {
    var rows = document.getElementById('<%= grdDetailByModel.ClientID %>').rows, details = [];
    for (var i = 1; i < rows.length; i++) {
        var record = new URLSearchParams(rows[i].getAttribute('data-record') || ''), quantity = rows[i].querySelector('input[name$="txtQtyRequired"]'), po = rows[i].querySelector('input[name$="txtPOCustomer"]');
        if (quantity && parseFloat(quantity.value) > 0)
            details.push({ IdShippingNotice: '<%= StrIdShippingNotice %>', IdSalesOrderDetail: record.get('IdSalesOrderDetail'), QuantityRequest: quantity.value,
                CustomerPO: po ? po.value : '', DeliveryTime: record.get('OrderDateS') || '' });
    }
    if (!details.length) return;
    $.ajax({ url: location.pathname + '/InsertDetail', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json', data: JSON.stringify({ p_Detail: details }),
        success: function () { document.getElementById('<%= Button1.ClientID %>').click(); },
        error: function (request) { alert(request.responseJSON ? request.responseJSON.Message : request.statusText); } });
}
function ValidarCaracteres(textBox, maxLength) { if (textBox.value.length > maxLength) textBox.value = textBox.value.substring(0, maxLength); }
function openCreatedInvoiceFromShippingNotice(idInvoice) { stOpenWindow('Pag_AddSaleInvoice.aspx?MasterType=pop&IdInvoice=' + idInvoice, 860, 600); }
function openNotCreatedInvoiceFromShippingNotice(idShippingNotice) { stOpenWindow('Pag_AddSaleInvoice.aspx?MasterType=pop&IdShippingNotice=' + idShippingNotice, 860, 600); }
</script>
</asp:Content>
