<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_UnpackMerchandise" %>
<%@ Register TagPrefix="uc" TagName="MerchandiseRequestNotificationWindow" Src="~/WEB/UserControls/MerchandiseRequestNotificationWindow.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:MerchandiseRequestNotificationWindow ID="stwMerchandiseRequest" runat="server" />
    <asp:UpdatePanel ID="UdPWMSRelocation" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:Label ID="lblNumber" runat="server" />
    <asp:Label ID="lbl_Number" runat="server" />
    <asp:Label ID="lblPart" runat="server" />
    <asp:TextBox ID="txtPart" runat="server" />
    <asp:Button ID="btnValidatePart" Text="<%$ Resources:SupplyTrack, ValidatePart %>" runat="server" OnClick="btnValidatePart_Click" />
    <input type="button" id="btnSearchPart" value="<%$ Resources:SupplyTrack, SearchPart %>" runat="server" onclick="OpenWindowSearchPart()" />
    <asp:HiddenField ID="hdnPartId" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lbl_CompanyName" runat="server" />
    <asp:Label ID="lblModel" runat="server" />
    <asp:TextBox ID="txtModel" runat="server" />
    <asp:Button ID="btnValidateModel" Text="<%$ Resources:SupplyTrack, ValidateModel %>" runat="server" OnClick="btnValidateModel_Click" />
    <input type="button" id="btnSearchModel" value="<%$ Resources:SupplyTrack, SearchModel %>" runat="server" onclick="OpenWindowSearchModel()" />
    <asp:HiddenField ID="hdnModelId" runat="server" />
    <asp:Label ID="lblLocationNumber" runat="server" />
    <asp:TextBox ID="txtLocationNumber" runat="server" />
    <asp:Button ID="btnValidateLocation" Text="<%$ Resources:SupplyTrack, ValidateLocation %>" runat="server" OnClick="btnValidateLocation_Click" />
    <input type="button" id="btnSearchLocation" value="<%$ Resources:SupplyTrack, SearchLocation %>" runat="server" onclick="OpenWindowSearchLocation()" />
    <asp:HiddenField ID="hdnDestinationId" runat="server" />
    <asp:Label ID="lblReception" runat="server" />
    <asp:TextBox ID="txtReception" runat="server" />
    <asp:Button ID="btnValidateReception" Text="<%$ Resources:SupplyTrack, ValidateReception %>" runat="server" OnClick="btnValidateReception_Click" />
    <input type="button" id="btnSearchReception" value="<%$ Resources:SupplyTrack, SearchReception %>" runat="server" onclick="OpenWindowSearchReception()" />
    <asp:HiddenField ID="hdnReceptionId" runat="server" />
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
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Panel ID="pnlFirst" runat="server" />
    <asp:Label ID="lblGoodsWithoutPackageTitle" runat="server" />
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdChangeWithoutPackageFC" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdChangeWithoutPackageFC_PageIndexChanging">
        <Columns><asp:BoundField /></Columns>
    </asp:GridView>
    <asp:GridView ID="grdChangeWithoutPackageContent" runat="server" AutoGenerateColumns="false" OnPreRender="grdChangeWithoutPackageContent_PreRender">
        <Columns><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /></Columns>
    </asp:GridView>
    <asp:Label ID="lblGoodsPackageTitle" runat="server" />
    <asp:CheckBox ID="ckbChangeDisaggregate" runat="server" AutoPostBack="true" OnCheckedChanged="ckbChangeDisaggregate_CheckedChanged" />
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdChangePackageFC" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdChangePackageFC_PageIndexChanging">
        <Columns><asp:BoundField /></Columns>
    </asp:GridView>
    <asp:GridView ID="grdChangePackageContent" runat="server" AutoGenerateColumns="false" OnPreRender="grdChangePackageContent_PreRender">
        <Columns><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /></Columns>
    </asp:GridView>
    <asp:Button ID="btnGlobalUnpack" Text="Global unpack" runat="server" OnClick="btnGlobalUnpack_Click" />
    <asp:DropDownList ID="ddl" runat="server" Visible="false" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
