<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ReleaseConfiguration" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%-- Pag_AddReleaseConfiguration: the release configuration form (class Pop_ReleaseConfiguration, which reads this path's Type, location, part
     model, Create and ControlClientId) at the path Pag_AddRelease and the form's own New open it by; a copy of Pop_ReleaseConfiguration.aspx. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <input type="button" id="btnGenerateRelease" value="<%$ Resources:SupplyTrack, GenerateRelease %>" runat="server" />
    <input type="button" id="btnNew" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="btnSearch" value="<%$ Resources:SupplyTrack, Search %>" runat="server" />
    <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" />
    <asp:Label ID="lblGenerateInvoice" runat="server" /> <asp:CheckBox ID="ckbGenerateAutomatically" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerateConsecutiveReleaseNumbers %>" /> <asp:CheckBox ID="ckbGenerateNumberConsecutives" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SameAsCustomer %>" /> <asp:CheckBox ID="ckbSameAsCustomer" runat="server" AutoPostBack="true" OnCheckedChanged="ckbSameAsCustomer_CheckedChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SameAsSupplier %>" /> <asp:CheckBox ID="ckbSameAsSupplier" runat="server" AutoPostBack="true" OnCheckedChanged="ckbSameAsSupplier_CheckedChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackageSettings %>" /> <asp:DropDownList ID="ddlPackageSettings" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="<%$ Resources:SupplyTrack, AllItemsCmb %>" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TimeUnit %>" /> <asp:DropDownList ID="ddlTimeUnit" runat="server" />
    <div id="h1Title" runat="server"></div>
    <asp:Label ID="lblErrors" runat="server" />
    <uc:SupplyTrackSearchLocation ID="slCustomerLocation" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, CustomerLocation %>" OnCleared="slCustomerLocation_Cleared" OnValidated="slCustomerLocation_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationLocation %>" /> <uc:SupplyTrackSearchLocation ID="slDestinationLocation" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginLocation %>" /> <uc:SupplyTrackSearchLocation ID="slOriginLocation" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierLocation %>" /> <uc:SupplyTrackSearchLocation ID="slSupplierLocation" runat="server" OnCleared="slSupplierLocation_Cleared" OnValidated="slSupplierLocation_Validated" />
    <uc:SupplyTrackSearchPartModel ID="spmPartModel" runat="server" OnCleared="spmPartModel_Cleared" OnValidated="spmPartModel_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EventQuantity %>" /> <asp:TextBox ID="txtEventQuantity" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FirmEvents %>" /> <asp:TextBox ID="txtFirmEvents" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ForecastEvents %>" /> <asp:TextBox ID="txtForecastEvents" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /> <asp:TextBox ID="txtInitialDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxTime %>" /> <asp:TextBox ID="txtMaxTime" runat="server" />
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
</asp:Content>
