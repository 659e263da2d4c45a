<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_WMSReception" %>
<%@ Register TagPrefix="uc" TagName="MerchandiseRequestNotificationWindow" Src="~/WEB/UserControls/MerchandiseRequestNotificationWindow.ascx" %>
<%@ Register TagPrefix="uc" TagName="ManualException" Src="~/WEB/UserControls/ManualException.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackTimeZoneControl" Src="~/WEB/UserControls/SupplyTrackTimeZoneControl.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%-- Pag_WMSReception (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:MerchandiseRequestNotificationWindow ID="stwMerchandiseRequest" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnConsult" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="btnConsult_Click" CausesValidation="false" />
    <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnSendNotification_Click" />
    <asp:Button ID="btnEventManagement" Text="<%$ Resources:SupplyTrack, EventManagement %>" runat="server" />
    <asp:Button ID="btnSCMInvoice" Text="<%$ Resources:SupplyTrack, SCMInvoice %>" runat="server" Visible="false" OnClientClick="var p = stControl('pnlSCMInvoice'); p.style.display = p.style.display == 'none' ? '' : 'none'; return false;" />
    <uc:ManualException ID="btnHeaderException" runat="server" />
    <ajax:HoverMenuExtender ID="hmeSCMInvoice" runat="server" TargetControlID="btnSCMInvoice" />
    <%-- the SCM invoices of the document (shown with the button, which the code makes visible when there are): each opens its invoice --%>
    <asp:Panel ID="pnlSCMInvoice" runat="server" style="display:none">
        <asp:GridView ID="grdSCMInvoice" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSCMInvoice_RowDataBound">
            <Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbInvoice" runat="server" Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField></Columns>
        </asp:GridView>
    </asp:Panel>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:UpdatePanel ID="udpHeader" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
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
    <asp:Label ID="lblReceptionNumber" runat="server" />
    <asp:TextBox ID="txtReceptionNumber" runat="server" />
    <asp:RequiredFieldValidator ID="rfvReceptionNumber" runat="server" ControlToValidate="txtReceptionNumber" Text="*" />
    <asp:RegularExpressionValidator ID="revReceptionNumber" runat="server" ControlToValidate="txtReceptionNumber" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblComments" runat="server" />
    <asp:TextBox ID="txtComments" runat="server" />
    <table><tr id="trReverse" runat="server"><td></td></tr></table>
    <asp:Label ID="lblReverse" runat="server" />
    <button id="lnkReverse" runat="server"></button>
    <asp:Label ID="lblReceive" runat="server" />
    <asp:Label ID="lblLogin" runat="server" />
    <asp:Label ID="lblStatus" runat="server" />
    <asp:UpdatePanel ID="udpCriticalStatus" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblCritical" runat="server" />
    <asp:Label ID="lblCurrentDate" runat="server" />
    <asp:TextBox ID="txtCurrentDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReceptionDate %>" /> <uc:SupplyTrackTimeZoneControl ID="tzcDate" runat="server" />
    <asp:Label ID="lblBroker" runat="server" />
    <asp:TextBox ID="txtBroker" runat="server" />
    <asp:Label ID="lblImportExportForm" runat="server" />
    <asp:TextBox ID="txtImportExportForm" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="txtPaymentDate" runat="server" />
    <dramcale:Calendar ID="calPaymentDate" runat="server" />
    <ajax:MaskedEditExtender ID="meePaymentDate" runat="server" TargetControlID="txtPaymentDate" Mask="99/99/9999" MaskType="Date" />
    <table><tr id="trImage" runat="server"><td></td></tr></table>
    <input type="button" id="btnAttachedFiles" value="<%$ Resources:SupplyTrack, AttachedFiles %>" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:Button ID="btnSearchInOrders" Text="<%$ Resources:SupplyTrack, SearchInOrders %>" runat="server" OnClick="btnSearchInOrders_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="udpReception" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="divWRP" runat="server"></div>
    <asp:Label ID="lblReceivedTitle" runat="server" />
    <asp:Label ID="lblCounter1" runat="server" />
    <asp:GridView ID="grd3_3" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grd3_3_PageIndexChanging">
      <Columns>
        <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:GridView ID="grdReceived" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdReceived_RowDataBound" OnPreRender="grdReceived_PreRender"  DataKeyNames="IdException">
      <Columns>
        <asp:BoundField DataField="YMSLocation" />
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdReceptionDetail" runat="server" Visible="false" Text='<%# Eval("IdReceptionDetail") %>' /><asp:Label ID="lblIdPackingListDetail" runat="server" Visible="false" Text='<%# Eval("IdPackingListDetail") %>' /><asp:Label ID="lblIdInvoice" runat="server" Visible="false" Text='<%# Eval("IdInvoice") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblTrackingNumber" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblControlNumber" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblCountryOfOrigin" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblPackage" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblBundle" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblWeight" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="EquipmentNumber" />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:BoundField DataField="SupplierCustomer" HeaderText="<%$ Resources:SupplyTrack, SupplierCustomer %>" />
        <asp:BoundField DataField="OrderNumber" />
        <asp:BoundField DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, Release %>" />
        <asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" />
        <asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, PartModelDescription %>" />
        <asp:BoundField DataField="ShippedQuantity" />
        <asp:BoundField DataField="UMC" />
        <asp:BoundField DataField="QuantityCUM" />
        <asp:BoundField DataField="Difference" HeaderText="<%$ Resources:SupplyTrack, Difference %>" />
        <asp:BoundField DataField="StorehouseName" HeaderText="<%$ Resources:SupplyTrack, Warehouse %>" />
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnPendingJustification" Text="<%$ Resources:SupplyTrack, PendingJustification %>" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><uc:ManualException ID="btnExceptionDetail" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkReceivedDelete" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lbRejection" Text="<%$ Resources:SupplyTrack, Reject %>" runat="server" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnDeleteDetail" runat="server" OnClick="btnDeleteDetail_Click" />
    <div id="divRP" runat="server"></div>
    <asp:Label ID="lblPackageReceived" runat="server" />
    <asp:Label ID="lblCounter2" runat="server" />
    <asp:GridView ID="grd4_3" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grd4_3_PageIndexChanging">
      <Columns>
        <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:GridView ID="grdReceivedPackage" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdReceivedPackage_RowDataBound" OnPreRender="grdReceivedPackage_PreRender">
      <Columns>
        <asp:TemplateField />
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdBLPackage" runat="server" Text='<%# Eval("IdBLPackage") %>' /><asp:Label ID="lblIdYMSLocation" runat="server" /><asp:Label ID="lblInEquipment" runat="server" /><asp:TextBox ID="txtNumber" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="txtSerialNumber" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="ckbDelete" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnDeletePackage" runat="server" OnClick="btnDeletePackage_Click" />
    <asp:UpdatePanel ID="udpGeneralButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnDeleteReception" runat="server" OnClick="btnDeleteReception_Click" />
    <asp:Button ID="btnGeneratePrepediment" runat="server" OnClick="btnGeneratePrepediment_Click" />
    <asp:Button ID="btnReverse" Text="<%$ Resources:SupplyTrack, Reverse %>" runat="server" OnClick="btnReverse_Click" />
    <input type="hidden" id="hdnApplyReverse" />
    <asp:Button ID="btnRelocation" runat="server" OnClick="btnRelocation_Click" />
    <asp:Button ID="btnCloseReception" Text="<%$ Resources:SupplyTrack, CloseReception %>" runat="server" OnClick="btnCloseReception_Click" />
    <asp:Button ID="btnOpenReception" Text="<%$ Resources:SupplyTrack, OpenReception %>" runat="server" OnClick="btnOpenReception_Click" />
    <asp:Button ID="btnApplyReception" Text="<%$ Resources:SupplyTrack, ApplyReception %>" runat="server" OnClick="btnApplyReception_Click" />
    <asp:Button ID="btnReload" Text="<%$ Resources:SupplyTrack, Reload %>" runat="server" OnClick="btnReload_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <dramwind:Dialog ID="dlgSubMaquila" runat="server">
    <asp:UpdatePanel ID="upnlSubMaquila" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="stSupplier" runat="server" />
    <asp:Label ID="lblProcessDescription" runat="server" />
    <asp:TextBox ID="txtProcessDescription" runat="server" />
    <asp:Button ID="btnApplySubMaquila" Text="<%$ Resources:SupplyTrack, ApplySubMaquila %>" runat="server" OnClick="btnApplySubMaquila_Click" CausesValidation="false" />
    </dramwind:Dialog>
    <input type="hidden" id="txtIdDocumento" runat="server" />
<script type="text/javascript">
function OpenExceptionReverse(id) { $(function () { __doPostBack('ApplyReverse', id); }); }
function ShowBlockFieldsMessage() { alert('<%= GetGlobalResourceObject("SupplyTrack", "DocumentRelatedToAnotherInvoice") %>'); }
</script>
</asp:Content>
