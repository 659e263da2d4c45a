<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchReceptionMerchandiseOrder" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pop_SearchReceptionMerchandiseOrder (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="Clear fields" runat="server" OnClick="btnClearFields_Click" />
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
    <asp:GridView ID="grdMerchandise" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdMerchandise_PageIndexChanging" OnRowDataBound="grdMerchandise_RowDataBound" OnPreRender="grdMerchandise_PreRender" />
    <asp:UpdatePanel ID="UpdateControls" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTipoCargo" runat="server" />
    <asp:DropDownList ID="ddlTypeCharge" runat="server" />
    <asp:CompareValidator ID="cmvTypeCharge" runat="server" ControlToValidate="ddlTypeCharge" Operator="DataTypeCheck" Type="String" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:UpdatePanel ID="udpDialog" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgMaterialsNoCodded" runat="server" />
    <asp:GridView ID="grdNoCodded" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdNoCodded_RowDataBound" OnPageIndexChanging="grdNoCodded_PageIndexChanging" />
    <asp:Button ID="btnApplyMaterials" Text="Apply materials" runat="server" OnClick="btnApplyMaterials_Click" />
    <asp:Button ID="btnCancelMaterials" Text="Cancel materials" runat="server" OnClick="btncancelMaterials_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
