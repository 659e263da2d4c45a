<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchReceptionMerchandiseOrder" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pop_SearchReceptionMerchandiseOrder (module 17). --%>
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
    <asp:Label ID="lblBuyOrder" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="SupplyTrackAutocomplePurchaseOrder" runat="server" WebServiceType="PurchaseOrder" />
    <asp:Label ID="lblPart" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="SupplyTrackAutocomplePart" runat="server" WebServiceType="PartModel" />
    <asp:Label ID="lblSupplier" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="SupplyTrackAutocompleteSupplier" runat="server" WebServiceType="Supplier" />
    <input type="hidden" id="hdnStateReceived" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpFirst" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTransitTittle" runat="server" />
    <table id="TransitTable" runat="server"><tr><td></td></tr></table>
    <div id="grid1_4" runat="server"></div>
    <asp:GridView ID="grdMerchandise" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdMerchandise_PageIndexChanging" OnRowDataBound="grdMerchandise_RowDataBound" OnPreRender="grdMerchandise_PreRender">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Received %>"><ItemTemplate><asp:CheckBox ID="chkReceive" runat="server" /><asp:Label ID="lblIdPartesXOrdenCompra" runat="server" Visible="false" Text='<%# Eval("IdPartesXOrdenCompra") %>' /><asp:Label ID="lblIdOrden" runat="server" Visible="false" Text='<%# Eval("IdOrden") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, PurchaseOrder %>" />
        <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:BoundField DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundField DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ReceivedQuantity %>"><ItemTemplate><asp:TextBox ID="txtReceivedQuantity" runat="server" Width="70px" Text='<%# Eval("CantidadUMC") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TrackingNumber %>"><ItemTemplate><asp:TextBox ID="txtTrackingNumber" runat="server" Width="90px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ControlNumber %>"><ItemTemplate><asp:TextBox ID="txtControlNumber" runat="server" Width="90px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OriginCountry %>"><ItemTemplate><asp:DropDownList ID="ddlCOO" runat="server" /><asp:HiddenField ID="hdnCountryOfOrigins" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PackageType %>"><ItemTemplate><asp:DropDownList ID="ddlPackage" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Bundles %>"><ItemTemplate><asp:TextBox ID="txtBundle" runat="server" Width="50px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, GrossWeight %>"><ItemTemplate><asp:TextBox ID="txtWeight" runat="server" Width="70px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PercentWeight %>"><ItemTemplate><asp:TextBox ID="txtPercentWeight" runat="server" Width="50px" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><HeaderTemplate><asp:Literal ID="litStorehouse" runat="server" Text="<%$ Resources:SupplyTrack, Storehouse %>" /> <asp:DropDownList ID="ddlStorehousesAll" runat="server" DataTextField="StorehouseName" DataValueField="IdStorehouse" /></HeaderTemplate><ItemTemplate><asp:DropDownList ID="ddlStorehouse" runat="server" DataTextField="StorehouseName" DataValueField="IdStorehouse" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><HeaderTemplate><asp:Literal ID="litInspection" runat="server" Text="<%$ Resources:SupplyTrack, Inspection %>" /> <asp:CheckBox ID="chkInspectionAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="chkInspection" runat="server" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:UpdatePanel ID="UpdateControls" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTipoCargo" runat="server" />
    <asp:DropDownList ID="ddlTypeCharge" runat="server" />
    <asp:CompareValidator ID="cmvTypeCharge" runat="server" ControlToValidate="ddlTypeCharge" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:UpdatePanel ID="udpDialog" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgMaterialsNoCodded" runat="server">
    <asp:GridView ID="grdNoCodded" runat="server" AutoGenerateColumns="false" DataKeyNames="IdPartesXOrdenCompra" OnRowDataBound="grdNoCodded_RowDataBound" OnPageIndexChanging="grdNoCodded_PageIndexChanging">
      <Columns>
        <asp:BoundField DataField="NumeroOrden" HeaderText="<%$ Resources:SupplyTrack, PurchaseOrder %>" />
        <asp:BoundField DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlMaterialClass" runat="server" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnApplyMaterials" Text="<%$ Resources:SupplyTrack, ApplyMaterials %>" runat="server" OnClick="btnApplyMaterials_Click" />
    <asp:Button ID="btnCancelMaterials" Text="<%$ Resources:SupplyTrack, CancelMaterials %>" runat="server" OnClick="btncancelMaterials_Click" />
    </dramwind:Dialog>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
