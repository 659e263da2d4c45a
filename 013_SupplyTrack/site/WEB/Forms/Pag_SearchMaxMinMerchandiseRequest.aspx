<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchMaxMinMerchandiseRequest" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%-- Pag_SearchMaxMinMerchandiseRequest (module 09): search of the max/min merchandise requests (events) by number, dates,
     supplier/customer, part/model, origin and destination and status (X all, N new, C confirmed, A authorized, R
     rejected); each row opens the request in Pag_MaxMinConfirmation. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <h1 id="h1" runat="server"></h1>
    <input type="button" id="btnNewSearch" runat="server" value="+" onclick="location.href = 'Pag_SearchMaxMinMerchandiseRequest.aspx';" />
    <asp:Button ID="btnClearFields" runat="server" Text="X" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="udpFilterParameters" runat="server"><ContentTemplate>
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Number %>" /></td><td><asp:TextBox ID="txtNumber" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /></td><td>
            <asp:TextBox ID="txtInitialDate" runat="server" />
            <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" Text="*" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
            <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="mevEndDate" runat="server" ControlExtender="meeEndDate" ControlToValidate="txtEndDate" Text="*" />
        </td></tr>
        <tr><td></td><td>
            <asp:UpdatePanel ID="udpType" runat="server"><ContentTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:RadioButtonList ID="rblType" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblType_SelectedIndexChanged">
                    <asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, PartSupplier %>" />
                    <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, ModelCustomer %>" />
                </asp:RadioButtonList>
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr><td></td><td>
            <asp:UpdatePanel ID="udpSupplierCustomer" runat="server"><ContentTemplate>
                <uc:SupplyTrackSearchEntity ID="seSupplierCustomer" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Supplier %>" OnValidated="seSupplierCustomer_Validated" OnCleared="seSupplierCustomer_Cleared" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr><td></td><td>
            <asp:UpdatePanel ID="udpPartModel" runat="server"><ContentTemplate>
                <uc:SupplyTrackSearchPartModel ID="spmPartModel" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Part %>" OnValidated="spmPartModel_Validated" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr><td></td><td>
            <asp:UpdatePanel ID="udpOriginLocation" runat="server"><ContentTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginLocation %>" /> <uc:SupplyTrackSearchLocation ID="slOriginLocation" runat="server" OnValidated="locations_Validated" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr><td></td><td>
            <asp:UpdatePanel ID="udpDestinationLocation" runat="server"><ContentTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationLocation %>" /> <uc:SupplyTrackSearchLocation ID="slDestinationLocation" runat="server" OnValidated="locations_Validated" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /></td><td>
            <asp:RadioButtonList ID="rblStatus" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="X" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
                <asp:ListItem Value="N" Text="<%$ Resources:SupplyTrack, New %>" />
                <asp:ListItem Value="C" Text="<%$ Resources:SupplyTrack, Confirmed %>" />
                <asp:ListItem Value="A" Text="<%$ Resources:SupplyTrack, Authorized %>" />
                <asp:ListItem Value="R" Text="<%$ Resources:SupplyTrack, Rejected %>" />
            </asp:RadioButtonList>
        </td></tr>
    </table>
    <asp:Button ID="btnSearch" runat="server" Text="OK" OnClick="btnSearch_Click" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate>
        <asp:Label ID="lblMessages" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpSearchResults" runat="server"><ContentTemplate>
        <table id="tblSearchResults" runat="server" visible="false"><tr><td>
            <asp:GridView ID="grdMaxMinEvents" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataKeyNames="IdMaxMinEvent"
                OnPageIndexChanging="grdMaxMinEvents_PageIndexChanging" OnRowDataBound="grdMaxMinEvents_RowDataBound">
                <Columns>
                    <asp:HyperLinkField HeaderText="<%$ Resources:SupplyTrack, Number %>" DataTextField="IdMaxMinEvent" DataNavigateUrlFields="IdMaxMinEvent" DataNavigateUrlFormatString="Pag_MaxMinConfirmation.aspx?Id={0}" />
                    <asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" DataFormatString="{0:d}" />
                    <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, SupplierCustomerDescription %>" DataField="SupplierCustomerDescription" />
                    <asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, PartModelDescription %>" />
                    <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, OriginLocationDescription %>" DataField="OriginLocationDescription" />
                    <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, DestinationLocationDescription %>" DataField="DestinationLocationDescription" />
                    <asp:BoundField DataField="RequiredQty" HeaderText="<%$ Resources:SupplyTrack, RequiredQty %>" />
                    <asp:BoundField DataField="ConfirmedQty" HeaderText="<%$ Resources:SupplyTrack, ConfirmedQuantity %>" />
                    <asp:BoundField DataField="DeliveryDate" HeaderText="<%$ Resources:SupplyTrack, DeliveryDate %>" DataFormatString="{0:d}" />
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Status %>"><ItemTemplate><asp:Label ID="lblStatus" runat="server" /></ItemTemplate></asp:TemplateField>
                </Columns>
            </asp:GridView>
        </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" style="display: none" />
</asp:Content>
