<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.MovementNoticeReport" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- MovementNoticeReport (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FolioOfNotice %>" /> <asp:TextBox ID="txtFolioAviso" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ControlNumber %>" /> <asp:TextBox ID="txtNoControl" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginLocation %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtUbicacionOrigen" runat="server" WebServiceType="Locations" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationLocation %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtUbicacionDestino" runat="server" WebServiceType="Locations" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotificationDateFrom %>" /> <asp:TextBox ID="dtpFechaInicioN" runat="server" />
    <dramcale:Calendar ID="calInitialDateN" runat="server" DatePickerMode="true" TextBoxId="dtpFechaInicioN" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInitialDateN" runat="server" TargetControlID="dtpFechaInicioN" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDateN" runat="server" ControlToValidate="dtpFechaInicioN" ControlExtender="meeInitialDateN" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotificationDateTo %>" /> <asp:TextBox ID="dtpFechaFinN" runat="server" />
    <dramcale:Calendar ID="calEndDateN" runat="server" DatePickerMode="true" TextBoxId="dtpFechaFinN" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeEndDateN" runat="server" TargetControlID="dtpFechaFinN" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevEndDateN" runat="server" ControlToValidate="dtpFechaFinN" ControlExtender="meeEndDateN" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseDateFrom %>" /> <asp:TextBox ID="dtpFechaInicioL" runat="server" />
    <dramcale:Calendar ID="calInitialDateL" runat="server" DatePickerMode="true" TextBoxId="dtpFechaInicioL" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInitialDateL" runat="server" TargetControlID="dtpFechaInicioL" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDateL" runat="server" ControlToValidate="dtpFechaInicioL" ControlExtender="meeInitialDateL" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseDateTo %>" /> <asp:TextBox ID="dtpFechaFinL" runat="server" />
    <dramcale:Calendar ID="calEndDateL" runat="server" DatePickerMode="true" TextBoxId="dtpFechaFinL" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeEndDateL" runat="server" TargetControlID="dtpFechaFinL" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevEndDateL" runat="server" ControlToValidate="dtpFechaFinL" ControlExtender="meeEndDateL" Text="*" />
</asp:Content>
