<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_WMSRelocation" %>
<%@ Register TagPrefix="uc" TagName="MerchandiseRequestNotificationWindow" Src="~/WEB/UserControls/MerchandiseRequestNotificationWindow.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_WMSRelocation (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:MerchandiseRequestNotificationWindow ID="stwMerchandiseRequest" runat="server" />
    <asp:UpdatePanel ID="UdPWMSRelocation" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:Button ID="btnCargoRelease" Text="<%$ Resources:SupplyTrack, CargoRelease %>" runat="server" OnClick="btnCargoRelease_Click" />
    <asp:Button ID="btnWWithdrawal" Text="<%$ Resources:SupplyTrack, Withdrawal %>" runat="server" OnClick="btnCargoRelease_Click" />
    <asp:Label ID="lblNumber" runat="server" />
    <asp:Label ID="lbl_Number" runat="server" />
    <asp:Label ID="lblPart" runat="server" />
    <asp:TextBox ID="txtPart" runat="server" />
    <asp:Button ID="btnValidatePart" Text="<%$ Resources:SupplyTrack, ValidatePart %>" runat="server" OnClick="btnValidatePart_Click" />
    <input type="button" id="btnSearchPart" value="<%$ Resources:SupplyTrack, SearchPart %>" runat="server" disabled="disabled" onclick="OpenWindowSearchPart()" />
    <asp:HiddenField ID="hdnPartId" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lbl_CompanyName" runat="server" />
    <asp:Label ID="lblModel" runat="server" />
    <asp:TextBox ID="txtModel" runat="server" />
    <asp:Button ID="btnValidateModel" Text="<%$ Resources:SupplyTrack, ValidateModel %>" runat="server" OnClick="btnValidateModel_Click" />
    <input type="button" id="btnSearchModel" value="<%$ Resources:SupplyTrack, SearchModel %>" runat="server" disabled="disabled" onclick="OpenWindowSearchModel()" />
    <asp:HiddenField ID="hdnModelId" runat="server" />
    <asp:Label ID="lblLocationNumber" runat="server" />
    <asp:TextBox ID="txtLocationNumber" runat="server" />
    <asp:Button ID="btnValidateLocation" Text="<%$ Resources:SupplyTrack, ValidateLocation %>" runat="server" OnClick="btnValidateLocation_Click" />
    <input type="button" id="btnSearchLocation" value="<%$ Resources:SupplyTrack, SearchLocation %>" runat="server" onclick="OpenWindowSearchLocation()" />
    <asp:HiddenField ID="hdnDestinationId" runat="server" />
    <asp:Label ID="lblReception" runat="server" />
    <asp:TextBox ID="txtReception" runat="server" />
    <asp:Button ID="btnValidateReception" Text="<%$ Resources:SupplyTrack, ValidateReception %>" runat="server" OnClick="btnValidateReception_Click" />
    <input type="button" id="btnSearchReception" value="<%$ Resources:SupplyTrack, SearchReception %>" runat="server" disabled="disabled" onclick="OpenWindowSearchReception()" />
    <asp:HiddenField ID="hdnReceptionId" runat="server" />
    <asp:Label ID="lblType" runat="server" />
    <asp:Label ID="lbl_Type" runat="server" />
    <asp:Label ID="lblStatus" runat="server" />
    <webc:DropDownListEx ID="ddlStatus" runat="server" />
    <asp:Label ID="lblAddress" runat="server" />
    <asp:Label ID="lbl_Address" runat="server" />
    <asp:Label ID="lblStorageLocation" runat="server" />
    <asp:Panel ID="Panel1" runat="server" />
    <webc:DropDownListEx ID="ddlStorageLocation" runat="server" />
    <ajax:DropDownExtender ID="ddeWMSLocation" runat="server" />
    <asp:TextBox ID="txtWMSLocation" runat="server" />
    <asp:HiddenField ID="hdnWMSLocation" runat="server" />
    <asp:Panel ID="pnlWMSLocation" runat="server" />
    <asp:TreeView ID="tvWMSLocation" runat="server" />
    <asp:Label ID="lblCityZipCode" runat="server" />
    <asp:Label ID="lbl_CityZipCode" runat="server" />
    <asp:Label ID="lblGoods" runat="server" />
    <asp:RadioButton ID="rbAll" runat="server" GroupName="rbGoods" Checked="true" />
    <asp:RadioButton ID="rbAssigned" runat="server" GroupName="rbGoods" />
    <asp:RadioButton ID="rbWithoutAssign" runat="server" GroupName="rbGoods" />
    <asp:Label ID="lblEstate" runat="server" />
    <asp:Label ID="lbl_Estate" runat="server" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Label ID="lbl_Country" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Panel ID="pnlFirst" runat="server" />
    <asp:Label ID="lblGoodsWithoutPackageTitle" runat="server" />
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdChangeWithoutPackageFC" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdChangeWithoutPackageFC_PageIndexChanging">
      <Columns>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblReceptionNumber" runat="server" Text='<%# Eval("ReceptionNumber") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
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
    <asp:GridView ID="grdChangeWithoutPackageContent" runat="server" ClientIDMode="AutoID" AutoGenerateColumns="false" OnRowDataBound="grdChangeWithoutPackage_RowDataBound">
      <Columns>
        <asp:BoundField DataField="ReceptionDate" DataFormatString="{0:d}" />
        <asp:BoundField DataField="EquipmentNumber" />
        <asp:BoundField DataField="SupplierCustomer" HeaderText="<%$ Resources:SupplyTrack, SupplierCustomer %>" />
        <asp:BoundField DataField="OrderNumber" />
        <asp:TemplateField />
        <asp:BoundField DataField="ReleaseNumber" />
        <asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <asp:TemplateField />
        <asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" />
        <asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, PartModelDescription %>" />
        <asp:BoundField DataField="ReceivedQuantity" HeaderText="<%$ Resources:SupplyTrack, ReceivedQuantity %>" />
        <asp:BoundField DataField="UMC" />
        <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtQuantity" runat="server" Width="60px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:BoundField DataField="STCode" />
        <asp:BoundField DataField="IdWMSLocation" HeaderText="<%$ Resources:SupplyTrack, Location %>" />
        <asp:TemplateField><HeaderTemplate><asp:TreeView ID="tvWMSLocationAll" runat="server" /><asp:HiddenField ID="hdnWMSLocationAll" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSLocationAll %>" /> <asp:TextBox ID="txtWMSLocationAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:TextBox ID="txtWMSLocation" runat="server" /><asp:HiddenField ID="hdnWMSLocation" runat="server" /><asp:TreeView ID="tvWMSLocation" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbAsign" runat="server" /><asp:Label ID="lblIdReceptionDetail" runat="server" Visible="false" Text='<%# Eval("IdReceptionDetail") %>' /><asp:Label ID="lblIdStorageWMS" runat="server" Visible="false" Text='<%# Eval("IdStorageWMS") %>' /><asp:Label ID="lblIdParte" runat="server" Visible="false" Text='<%# Eval("IdPart") %>' /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Label ID="lblGoodsPackageTitle" runat="server" />
    <asp:CheckBox ID="ckbChangeDisaggregate" runat="server" AutoPostBack="true" OnCheckedChanged="ckbChangeDisaggregate_CheckedChanged" />
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdChangePackageFC" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdChangeWithoutPackage_RowDataBound" OnPageIndexChanging="grdChangePackageFC_PageIndexChanging">
      <Columns>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblReceptionNumber" runat="server" Text='<%# Eval("ReceptionNumber") %>' /><asp:Label ID="lblLORMETOComplete" runat="server" Visible="false" Text='<%# Eval("LORMETOComplete") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:TemplateField />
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
    <asp:GridView ID="grdChangePackageContent" runat="server" ClientIDMode="AutoID" AutoGenerateColumns="false" OnRowDataBound="grdChangeWithoutPackage_RowDataBound" OnRowCommand="grdChangePackage_RowCommand">
      <Columns>
        <asp:BoundField DataField="ReceptionDate" DataFormatString="{0:d}" />
        <asp:BoundField DataField="EquipmentNumber" />
        <asp:BoundField DataField="Quantity" />
        <asp:TemplateField><ItemTemplate><asp:Panel ID="pnlData" runat="server"><%# Eval("Identifier") %> / <%# Eval("SerialNumber") %></asp:Panel><asp:Button ID="btnSee" Text="<%$ Resources:SupplyTrack, SeeCaption %>" runat="server" OnClientClick="var p=this.nextSibling; p.style.display=p.style.display=='none'?'':'none'; return false;" /><asp:Panel ID="pnlIdentifier" runat="server" style="display:none"><asp:GridView ID="FlyoutGrid" runat="server" AutoGenerateColumns="false" AllowPaging="true" ShowFooter="true" OnRowDataBound="grdIdentifiers_RowDataBound" OnPageIndexChanging="FlyoutGrid_PageIndexChanging"><Columns><asp:TemplateField><ItemTemplate><%# Eval("Number") %></ItemTemplate><FooterTemplate><asp:TextBox ID="txtNumber" runat="server" /></FooterTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><%# Eval("SerialNumber") %></ItemTemplate><FooterTemplate><asp:TextBox ID="txtSerialNumber" runat="server" /></FooterTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbAsign" runat="server" /><span style="display:none"><asp:Label ID="lblIdPackageIdentifier" runat="server" Text='<%# Eval("IdPackageIdentifier") %>' /></span></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:CheckBox ID="ckbUnpack" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView><asp:Button ID="btnFilter" Text="<%$ Resources:SupplyTrack, Filter %>" runat="server" CommandName="FilterIdentifier" /><asp:Button ID="btnUnpack" Text="<%$ Resources:SupplyTrack, Unpack %>" runat="server" CommandName="UnpackIdentifier" /><asp:Button ID="btnStorageIdentifier" Text="<%$ Resources:SupplyTrack, StoreIdentifiers %>" runat="server" CommandName="StorageIdentifier" /></asp:Panel></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="PackageType" />
        <asp:TemplateField><ItemTemplate><asp:GridView ID="grdContent" runat="server" AutoGenerateColumns="false" ShowHeader="false" DataSource='<%# Eval("LstPackageContent") %>'><Columns><asp:BoundField DataField="PartModelNumber" /><asp:BoundField DataField="PartModelDescription" /><asp:BoundField DataField="QtyCUM" /><asp:BoundField DataField="Total" /><asp:BoundField DataField="ReceivedQuantity" /></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtQuantity" runat="server" Width="60px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField />
        <asp:TemplateField />
        <asp:BoundField DataField="IdWMSLocation" />
        <asp:TemplateField><HeaderTemplate><asp:TreeView ID="tvWMSLocationAll" runat="server" /><asp:HiddenField ID="hdnWMSLocationAll" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSLocationAll %>" /> <asp:TextBox ID="txtWMSLocationAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:TextBox ID="txtWMSLocation" runat="server" /><asp:HiddenField ID="hdnWMSLocation" runat="server" /><asp:TreeView ID="tvWMSLocation" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbAsign" runat="server" /><span style="display:none"><asp:Label ID="lblIdBLPackage" runat="server" Text='<%# Eval("IdBLPackage") %>' /><asp:Label ID="lblIdWMSLocation" runat="server" Text='<%# Eval("IdWMSLocation") %>' /><asp:Label ID="lblIdYMSLocation" runat="server" Text='<%# Eval("IdYMSLocation") %>' /><asp:Label ID="lblInEquipment" runat="server" Text='<%# Eval("InEquipment") %>' /><asp:Label ID="lblIdStatusWMS" runat="server" Text='<%# Eval("IdStatusWMS") %>' /><asp:Label ID="lblIdReception" runat="server" Text='<%# Eval("IdReception") %>' /><asp:Label ID="lblIdPackageIdentifier" runat="server" Text='<%# Eval("IdPackageIdentifier") %>' /></span></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><HeaderTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnpackAll %>" /> <asp:CheckBox ID="ckbUnpackAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="ckbUnpack" runat="server" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnGlobalUnpack" runat="server" OnClick="btnGlobalUnpack_Click" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:DropDownList ID="ddl" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function Habilita(enabled, locationCount) { stControl('ddlStorageLocation').disabled = !enabled || locationCount == 0; }
function SelectNode(txtId, hdnId) {
    var link = event.target.closest('a, span[title]'); // a node the code makes unselectable renders as a span
    if (!link) return;
    document.getElementById(txtId).value = link.innerText;
    document.getElementById(hdnId).value = link.title;
}
</script>
</asp:Content>
