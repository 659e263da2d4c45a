<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ReleaseConfiguration" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%-- Pop_ReleaseConfiguration (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnGenerateRelease" runat="server" />
    <input type="button" id="btnNew" runat="server" />
    <input type="button" id="btnSearch" runat="server" />
    <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" />
    <asp:CheckBox ID="ckbGenerateAutomatically" runat="server" />
    <asp:CheckBox ID="ckbGenerateNumberConsecutives" runat="server" />
    <asp:CheckBox ID="ckbSameAsCustomer" runat="server" OnCheckedChanged="ckbSameAsCustomer_CheckedChanged" />
    <asp:CheckBox ID="ckbSameAsSupplier" runat="server" OnCheckedChanged="ckbSameAsSupplier_CheckedChanged" />
    <asp:DropDownList ID="ddlPackageSettings" runat="server"><asp:ListItem Value="-1" /></asp:DropDownList>
    <asp:DropDownList ID="ddlTimeUnit" runat="server" />
    <div id="h1Title" runat="server"></div>
    <asp:Label ID="lblErrors" runat="server" />
    <asp:Label ID="lblGenerateInvoice" runat="server" />
    <uc:SupplyTrackSearchLocation ID="slCustomerLocation" runat="server" OnCleared="slCustomerLocation_Cleared" />
    <uc:SupplyTrackSearchLocation ID="slDestinationLocation" runat="server" />
    <uc:SupplyTrackSearchLocation ID="slOriginLocation" runat="server" />
    <uc:SupplyTrackSearchLocation ID="slSupplierLocation" runat="server" OnCleared="slSupplierLocation_Cleared" />
    <uc:SupplyTrackSearchPartModel ID="spmPartModel" runat="server" OnCleared="spmPartModel_Cleared" />
    <asp:TextBox ID="txtEndDate" runat="server" />
    <asp:TextBox ID="txtEventQuantity" runat="server" />
    <asp:TextBox ID="txtFirmEvents" runat="server" />
    <asp:TextBox ID="txtForecastEvents" runat="server" />
    <asp:TextBox ID="txtInitialDate" runat="server" />
    <asp:TextBox ID="txtMaxTime" runat="server" />
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
</asp:Content>
