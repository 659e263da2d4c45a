<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportBuyers" %>
<%-- Buyers report (Reportes page): tracking number, FTN, package type, carrier, supplier, part, order, project, import dates --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TrackingNumber %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="staTrackingNumber" runat="server" WebServiceType="TrackingNumber" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTN %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="staFTN" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackageType %>" /> <asp:DropDownList ID="ddlPackageType" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="staCarrier" runat="server" WebServiceType="Carrier" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="staSupplier" runat="server" WebServiceType="Supplier" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="staPartNumber" runat="server" WebServiceType="Part" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PurchaseOrder %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="staPurchaseOrder" runat="server" WebServiceType="PurchaseOrder" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateFrom %>" /> <asp:TextBox ID="txtFromBuyersReport" runat="server" />
<dramcale:Calendar ID="calFromBuyersReport" runat="server" DatePickerMode="true" TextBoxId="txtFromBuyersReport" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeFromBuyersReport" runat="server" TargetControlID="txtFromBuyersReport" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFromBuyersReport" runat="server" ControlToValidate="txtFromBuyersReport" ControlExtender="meeFromBuyersReport" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateTo %>" /> <asp:TextBox ID="txtToBuyersReport" runat="server" />
<dramcale:Calendar ID="calToBuyersReport" runat="server" DatePickerMode="true" TextBoxId="txtToBuyersReport" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeToBuyersReport" runat="server" TargetControlID="txtToBuyersReport" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevToBuyersReport" runat="server" ControlToValidate="txtToBuyersReport" ControlExtender="meeToBuyersReport" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Project %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="staProject" runat="server" />
