<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MaxMinConfirmation" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchOrder" Src="~/WEB/UserControls/SupplyTrackSearchOrder.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchOrderItem" Src="~/WEB/UserControls/SupplyTrackSearchOrderItem.ascx" %>
<%-- Pag_MaxMinConfirmation (module 09): a max/min merchandise request (?Id=N): its data, the confirmed quantity, shipment
     date and carrier (1: one of the location's carriers, 0: any carrier) that btnConfirm stores (status C), then its
     authorization or rejection (A/R) and its exceptions. Also at web/forms/, the spelling Script.cs and the partners'
     links use. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
        <asp:LinkButton ID="lkbException" runat="server" Text="!" CausesValidation="false" OnClientClick="return false;" />
        <asp:Button ID="btnCritical" runat="server" Text="!" Visible="false" CausesValidation="false" OnClientClick="return false;" />
        <input type="button" id="btnSearch" runat="server" value="..." onclick="location.href = 'Pag_SearchMaxMinMerchandiseRequest.aspx';" />
        <input type="button" id="btnGenerateOrder" runat="server" value="+" />
        <input type="button" id="btnGoToOrder" runat="server" value="&gt;" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpEvent" runat="server"><ContentTemplate>
    <table>
        <tr><td><asp:Label ID="lblSummaryCritical" runat="server" /></td><td><asp:Label ID="lblReference" runat="server" /></td></tr>
        <tr><td></td><td><asp:Label ID="lblStatus" runat="server" />
            <input type="button" id="btnRemarks" runat="server" value="..." />
            <dramflyo:Flyout ID="flyRemarks" runat="server" AttachTo="btnRemarks"><asp:Label ID="lblRemarks" runat="server" /></dramflyo:Flyout>
            <asp:Label ID="lblCritical" runat="server" Visible="false" /></td></tr>
        <tr><td></td><td><asp:Label ID="lblSupplier" runat="server" /> <asp:Label ID="lblCustomer" runat="server" /></td></tr>
        <tr><td></td><td><asp:HiddenField ID="idOrigin" runat="server" /><asp:Label ID="lblOrigin" runat="server" /></td></tr>
        <tr><td></td><td><asp:Label ID="lblDestination" runat="server" /><asp:HiddenField ID="idDestination" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblPartModel" runat="server" /></td><td><asp:Label ID="lblPartModelDescription" runat="server" /></td></tr>
        <tr><td></td><td><asp:Label ID="lblPackingLotQty" runat="server" /> <asp:Label ID="lblPackingLotUM" runat="server" /></td></tr>
        <tr><td></td><td><asp:Label ID="lblRequiredQty" runat="server" /></td></tr>
        <tr><td></td><td><asp:Label ID="lblEventDate" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmedQuantity %>" /></td><td><asp:TextBox ID="txtConfirmedQty" runat="server" />
            <asp:RequiredFieldValidator ID="rfvConfirmedQty" runat="server" ControlToValidate="txtConfirmedQty" Text="*" ValidationGroup="Confirm" />
            <asp:CompareValidator ID="cmvConfirmedQty" runat="server" ControlToValidate="txtConfirmedQty" Operator="GreaterThan" ValueToCompare="0" Type="Double" Text="*" ValidationGroup="Confirm" /></td></tr>
        <tr><td></td><td><asp:Label ID="lblDeliveryDate" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSupplier %>" /></td><td>
            <asp:RadioButtonList ID="rblTransportSupplier" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblTransportSupplier_Changed">
                <asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Yes %>" />
                <asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" />
            </asp:RadioButtonList>
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentDate %>" /></td><td>
            <asp:TextBox ID="txtShipmentDate" runat="server" />
            <asp:Button ID="btnDateChanged" runat="server" OnClick="btnDateChanged_Click" CausesValidation="false" style="display: none" />
            <dramcale:Calendar ID="calShipmentDate" runat="server" DatePickerMode="true" TextBoxId="txtShipmentDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeShipmentDate" runat="server" TargetControlID="txtShipmentDate" Mask="99/99/9999" MaskType="Date" />
            <asp:RequiredFieldValidator ID="rfvShipmentDate" runat="server" ControlToValidate="txtShipmentDate" Text="*" ValidationGroup="Confirm" />
            <ajaxToolkit:MaskedEditValidator ID="mevShipmentDate" runat="server" ControlExtender="meeShipmentDate" ControlToValidate="txtShipmentDate" ValidationGroup="Confirm" Text="*" />
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSupplier %>" /></td><td>
            <asp:DropDownList ID="ddlTransportSupplier" runat="server" />
            <asp:CustomValidator ID="cvTransportSupplierDefault" runat="server" OnServerValidate="cvTransportSupplierDefault_ServerValidate" Text="*" ValidationGroup="Confirm" />
            <asp:UpdatePanel ID="udpTransportSupplier" runat="server"><ContentTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSupplier %>" /> <uc:SupplyTrackSearchEntity ID="seTransportSupplier" runat="server" OnValidated="seTransportSupplier_Validated" />
                <asp:CustomValidator ID="cvTransportSupplier" runat="server" OnServerValidate="cvTransportSupplier_ServerValidate" Text="*" ValidationGroup="Confirm" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /></td><td>
            <uc:SupplyTrackSearchOrder ID="soOrder" runat="server" OnValidated="soOrder_Validated" OnCleared="soOrder_Cleared" />
            <asp:CompareValidator ID="cmvOrder" runat="server" ControlToValidate="soOrder$hdnObjectId" Operator="NotEqual" ValueToCompare="-1" Text="*" ValidationGroup="Authorize" />
            <asp:UpdatePanel ID="udpOrderItem" runat="server"><ContentTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderItem %>" /> <uc:SupplyTrackSearchOrderItem ID="soiOrderItem" runat="server" OnValidated="soiOrderItem_Validated" />
                <asp:CompareValidator ID="cmvOrderItem" runat="server" ControlToValidate="soiOrderItem$hdnObjectId" Operator="NotEqual" ValueToCompare="-1" Text="*" ValidationGroup="Authorize" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr><td></td><td><asp:Label ID="lblManufacturingTime" runat="server" /> <asp:Label ID="lblTransitTime" runat="server" />
            <asp:Label ID="lblHandlingTime" runat="server" /> <asp:Label ID="lblTotalLeadTime" runat="server" /></td></tr>
        <tr><td></td><td><dramcale:Calendar ID="calConfig" runat="server" /></td></tr>
    </table>
    <div id="divInventoryLevel" runat="server" style="display: none">
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActualInventoryLevel %>" /> <asp:TextBox ID="txtActualInventoryLevel" runat="server" />
        <asp:RequiredFieldValidator ID="rfvActualInventoryLevel" runat="server" ControlToValidate="txtActualInventoryLevel" Enabled="false" Text="*" ValidationGroup="Confirm" />
        <asp:RegularExpressionValidator ID="revActualInventoryLevel" runat="server" ControlToValidate="txtActualInventoryLevel" ValidationExpression="^\d+(\.\d+)?$" Text="*" ValidationGroup="Confirm" />
    </div>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate>
        <asp:Button ID="btnConfirm" runat="server" Text="OK" OnClick="btnConfirm_Click" ValidationGroup="Confirm" />
        <input type="button" id="btnAuthorizeReject" runat="server" value="..." />
        <dramflyo:Flyout ID="flyAuthorizeReject" runat="server" AttachTo="btnAuthorizeReject">
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizeRejectRemarks %>" /> <asp:TextBox ID="txtAuthorizeRejectRemarks" runat="server" TextMode="MultiLine" />
            <asp:Button ID="btnAuthorize" runat="server" Text="A" CommandName="Authorize" OnCommand="btnAuthorizeReject_Command" ValidationGroup="Authorize" />
            <asp:Button ID="btnReject" runat="server" Text="R" CommandName="Reject" OnCommand="btnAuthorizeReject_Command" />
        </dramflyo:Flyout>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpErrors" runat="server"><ContentTemplate>
        <asp:Label ID="lblErrors" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" style="display: none" />
    <dramwind:Dialog ID="dlgForumCreate" runat="server">
        <asp:UpdatePanel ID="updCriticalForumCreate" runat="server"><ContentTemplate>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddlCausa" runat="server" />
            <asp:CompareValidator ID="cmvCausa" runat="server" ControlToValidate="ddlCausa" Operator="NotEqual" ValueToCompare="-1" Text="*" ValidationGroup="Exception" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="ddlCauseFactor" runat="server" />
            <asp:CompareValidator ID="CmvCauseFactor" runat="server" ControlToValidate="ddlCauseFactor" Operator="NotEqual" ValueToCompare="-1" Text="*" ValidationGroup="Exception" />
        </ContentTemplate></asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdForumCreate" runat="server"><ContentTemplate>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ForumCreate %>" /> <asp:CheckBox ID="chkForumCreate" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservations" runat="server" TextMode="MultiLine" />
            <asp:Button ID="btnAddException" runat="server" Text="OK" OnClick="btnAddException_Click" ValidationGroup="Exception" />
            <asp:Label ID="lblMessageCritical" runat="server" />
        </ContentTemplate></asp:UpdatePanel>
    </dramwind:Dialog>
</asp:Content>
