<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PickupRequest" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackGeneratePickupRequest" Src="~/WEB/UserControls/SupplyTrackGeneratePickupRequest.ascx" %>
<%-- Pag_PickupRequest (module 16): the pickup requests found by carrier, request, supplier, dates and sent status --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Label ID="lblCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="autoCarrier" runat="server" WebServiceType="Carrier" />
    <asp:Label ID="lblPickUpRequest" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PickupRequest %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="autoPickUp" runat="server" WebServiceType="PickupRequest" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="autoSupplier" runat="server" WebServiceType="Supplier" />
    <asp:Label ID="lblEventsD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, From %>" /> <asp:TextBox ID="txtFrom" runat="server" />
    <dramcale:Calendar ID="CalendarFrom" runat="server" />
    <asp:CompareValidator ID="compFechaOrdenInicial" runat="server" ControlToValidate="txtFrom" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditExtender ID="meeOrderDate" runat="server" TargetControlID="txtFrom" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidatorOrderDate" runat="server" ControlExtender="meeOrderDate" ControlToValidate="txtFrom" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtTo" runat="server" />
    <dramcale:Calendar ID="CalendarTo" runat="server" />
    <asp:CompareValidator ID="CompareFecOrden" runat="server" ControlToValidate="txtTo" ControlToCompare="txtFrom" Operator="GreaterThanEqual" Type="Date" Text="*" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtTo" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtTo" Text="*" />
    <asp:Label ID="lblUnsent" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotificationStatus %>" /> <asp:RadioButtonList ID="rblNotificationStatus" runat="server">
        <asp:ListItem Value="A" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
        <asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, Sent %>" />
        <asp:ListItem Value="U" Text="<%$ Resources:SupplyTrack, Unsent %>" />
    </asp:RadioButtonList>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <uc:SupplyTrackGeneratePickupRequest ID="grdPickUpRequest" runat="server" />
</asp:Content>
