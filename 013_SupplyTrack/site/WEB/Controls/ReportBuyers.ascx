<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportBuyers" %>
<%-- Buyers report (Reportes page): tracking number, FTN, package type, carrier, supplier, part, order, project, import dates --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
Sta tracking number <uc:SupplyTrackAutocompleteNoRequired ID="staTrackingNumber" runat="server" WebServiceType="TrackingNumber" />
Sta FTN <uc:SupplyTrackAutocompleteNoRequired ID="staFTN" runat="server" />
Package type <asp:DropDownList ID="ddlPackageType" runat="server" />
Sta carrier <uc:SupplyTrackAutocompleteNoRequired ID="staCarrier" runat="server" WebServiceType="Carrier" />
Sta supplier <uc:SupplyTrackAutocompleteNoRequired ID="staSupplier" runat="server" WebServiceType="Supplier" />
Sta part number <uc:SupplyTrackAutocompleteNoRequired ID="staPartNumber" runat="server" WebServiceType="Part" />
Sta purchase order <uc:SupplyTrackAutocompleteNoRequired ID="staPurchaseOrder" runat="server" WebServiceType="PurchaseOrder" />
From buyers report <asp:TextBox ID="txtFromBuyersReport" runat="server" />
<dramcale:Calendar ID="calFromBuyersReport" runat="server" DatePickerMode="true" TextBoxId="txtFromBuyersReport" />
<ajax:MaskedEditExtender ID="meeFromBuyersReport" runat="server" TargetControlID="txtFromBuyersReport" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFromBuyersReport" runat="server" ControlToValidate="txtFromBuyersReport" ControlExtender="meeFromBuyersReport" Text="*" />
To buyers report <asp:TextBox ID="txtToBuyersReport" runat="server" />
<dramcale:Calendar ID="calToBuyersReport" runat="server" DatePickerMode="true" TextBoxId="txtToBuyersReport" />
<ajax:MaskedEditExtender ID="meeToBuyersReport" runat="server" TargetControlID="txtToBuyersReport" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevToBuyersReport" runat="server" ControlToValidate="txtToBuyersReport" ControlExtender="meeToBuyersReport" Text="*" />
Sta project <uc:SupplyTrackAutocompleteNoRequired ID="staProject" runat="server" />
