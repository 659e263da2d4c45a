<%-- Filter of the WMS cross-dock: order, release, invoice, part, BL and reception searches, invoice and reception dates, status, vehicle, supplier, CD, aduana, patent, clave and dispatch date. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.WMSCrossDockFilter" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchOrder" Src="~/WEB/UserControls/SupplyTrackSearchOrder.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchRelease" Src="~/WEB/UserControls/SupplyTrackSearchRelease.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBL" Src="~/WEB/UserControls/SupplyTrackSearchBL.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchWMSReception" Src="~/WEB/UserControls/SupplyTrackSearchWMSReception.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<table><tr id="trWMSReception" runat="server"><td></td></tr></table>
<uc:SupplyTrackSearchOrder ID="CtrlSearchOrderWMSReception" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Order %>" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseWMSReception %>" /> <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseWMSReception" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceWMSReception %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceWMSReception" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModelWMSReception %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelWMSReception" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLWMSReception %>" /> <uc:SupplyTrackSearchBL ID="CtrlSearchBLWMSReception" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReception %>" /> <uc:SupplyTrackSearchWMSReception ID="CtrlSearchWMSReception" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceWMSReception" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionInvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDateWMSReception" runat="server" />
<dramcale:Calendar ID="calInvoiceDateWMSReception" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDateWMSReception" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeInvoiceDateWMSReception" runat="server" TargetControlID="txtInvoiceDateWMSReception" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevInvoiceDateWMSReception" runat="server" ControlExtender="meeInvoiceDateWMSReception" ControlToValidate="txtInvoiceDateWMSReception" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionFrom %>" /> <asp:TextBox ID="txtFromWMSReception" runat="server" />
<dramcale:Calendar ID="CalendarFromWMSReception" runat="server" DatePickerMode="true" TextBoxId="txtFromWMSReception" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mmeFromWMSReception" runat="server" TargetControlID="txtFromWMSReception" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFromWMSReception" runat="server" ControlExtender="mmeFromWMSReception" ControlToValidate="txtFromWMSReception" Text="*" />
<asp:RequiredFieldValidator ID="reqTxtFromWMSReception" runat="server" ControlToValidate="txtFromWMSReception" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionTo %>" /> <asp:TextBox ID="txtToWMSReception" runat="server" />
<dramcale:Calendar ID="CalendarToWMSReception" runat="server" DatePickerMode="true" TextBoxId="txtToWMSReception" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeToWMSReception" runat="server" TargetControlID="txtToWMSReception" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevToWMSReception" runat="server" ControlExtender="meeToWMSReception" ControlToValidate="txtToWMSReception" Text="*" />
<asp:RequiredFieldValidator ID="reqTxtToWMSReception" runat="server" ControlToValidate="txtToWMSReception" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceTemporaryWMSReception %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceTemporaryWMSReception" runat="server" />
<asp:Label ID="lblStatus" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:RadioButtonList ID="rblStatus" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="All" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="O" Text="<%$ Resources:SupplyTrack, Abierta %>" /><asp:ListItem Value="F" Text="<%$ Resources:SupplyTrack, Cerrada %>" /></asp:RadioButtonList>
<asp:Label ID="lblVehicle" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Vehicle %>" /> <asp:TextBox ID="txtVehicle" runat="server" />
<asp:Label ID="lblSupplier" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtSupplier" runat="server" WebServiceType="Supplier" />
<asp:Label ID="lblCDNumber" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CDNumber %>" /> <asp:TextBox ID="txtCDNumber" runat="server" />
<asp:Label ID="lblGALDARIONumber" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GALDARIONumber %>" /> <asp:TextBox ID="txtGALDARIONumber" runat="server" />
<asp:Label ID="lblCustom" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Custom %>" /> <asp:TextBox ID="txtCustom" runat="server" />
<asp:Label ID="lblPatent" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:TextBox ID="txtPatent" runat="server" />
<asp:Label ID="lblCode" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:TextBox ID="txtCode" runat="server" />
<asp:Label ID="lblDispatchDate" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DispatchDate %>" /> <asp:TextBox ID="txtDispatchDate" runat="server" />
<dramcale:Calendar ID="CalendarDispatchDate" runat="server" DatePickerMode="true" TextBoxId="txtDispatchDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtDispatchDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtDispatchDate" Text="*" />
