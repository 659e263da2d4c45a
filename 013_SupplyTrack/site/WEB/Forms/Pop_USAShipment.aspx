<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_USAShipment" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <input type="text" id="btnClose" runat="server" />
    <asp:HiddenField ID="hdnIdUSAShipment" runat="server" Value="-1" />
    <asp:Label ID="lblEntryPort" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryPort %>" /> <asp:DropDownList ID="ddlEntryPort" runat="server" />
    <asp:Label ID="lblArrivalDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ArrivalDate %>" /> <asp:TextBox ID="txtArrivalDate" runat="server" />
    <dramcale:Calendar ID="calArrivalDate" runat="server" DatePickerMode="true" TextBoxId="txtArrivalDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeArrivalDate" runat="server" TargetControlID="txtArrivalDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevArrivalDate" runat="server" ControlExtender="meeArrivalDate" ControlToValidate="txtArrivalDate" Text="*" />
    <asp:RequiredFieldValidator ID="reqArrivalDate" runat="server" ControlToValidate="txtArrivalDate" Text="*" />
    <asp:Label ID="lblArrivalPort" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ArrivalPort %>" /> <asp:DropDownList ID="ddlArrivalPort" runat="server" />
    <asp:Label ID="lblTransportType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="ddlTransportType" runat="server" />
    <asp:Label ID="lblManifestDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ManifestDate %>" /> <asp:TextBox ID="txtManifestDate" runat="server" />
    <dramcale:Calendar ID="calManifestDate" runat="server" DatePickerMode="true" TextBoxId="txtManifestDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeManifestDate" runat="server" TargetControlID="txtManifestDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevManifestDate" runat="server" ControlExtender="meeManifestDate" ControlToValidate="txtManifestDate" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtArrivalDate" Text="*" />
    <asp:Label ID="lblLadingPort" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LadingPort %>" /> <asp:DropDownList ID="ddlLadingPort" runat="server" />
    <asp:Label ID="lblDestinationPort" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationPort %>" /> <asp:DropDownList ID="ddlDestinationPort" runat="server" />
    <asp:Label ID="lblEntryType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryType %>" /> <asp:DropDownList ID="ddlEntryType" runat="server" />
    <asp:Label ID="lblInvoiceType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceType %>" /> <asp:DropDownList ID="ddlInvoiceType" runat="server" />
    <asp:Label ID="lblConsignee" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Consignee %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtConsignee" runat="server" WebServiceType="Consignee" />
    <asp:Label ID="lblPersonInCharge" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PersonInCharge %>" /> <asp:TextBox ID="txtPersonInCharge" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <asp:Button ID="btnDefaults" Text="<%$ Resources:SupplyTrack, Defaults %>" runat="server" OnClick="btnDefaults_OnClick" />
</asp:Content>
