<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchRelease" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchOrder" Src="~/WEB/UserControls/SupplyTrackSearchOrder.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%-- Pag_SearchRelease (module 08): search of purchase (Tipo=P), sales (S) or reshipment (R) releases by number, dates,
     locations, order, part/model, incoterm, balance and the confirmation/authorization of their events. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="upd" runat="server"><ContentTemplate>
    <asp:HiddenField ID="hdnWithConf1" runat="server" Value="false" />
    <asp:HiddenField ID="hdnWithConf2" runat="server" Value="false" />
    <asp:HiddenField ID="hdnWithoutAut1" runat="server" Value="true" />
    <asp:HiddenField ID="hdnStatusAut1" runat="server" />
    <asp:HiddenField ID="hdnWithoutAut2" runat="server" Value="true" />
    <asp:HiddenField ID="hdnStatusAut2" runat="server" />
    <h1 id="h1Title" runat="server"></h1>
    <asp:Button ID="btnNew" runat="server" Text="+" OnClientClick="location.href = 'Pag_AddRelease.aspx' + location.search; return false;" CausesValidation="false" />
    <asp:Button ID="btnClearFields" runat="server" Text="X" OnClick="btnClearFields_Click" CausesValidation="false" />
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseNumber %>" /></td><td><asp:TextBox ID="txtReleaseNumber" runat="server" /></td></tr>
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
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierLocation %>" /></td><td><uc:SupplyTrackSearchLocation ID="searchSupplierLocation" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomerLocation %>" /></td><td><uc:SupplyTrackSearchLocation ID="searchCustomerLocation" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginLocation %>" /></td><td><uc:SupplyTrackSearchLocation ID="searchOriginLocation" runat="server" OnValidated="searchOriginLocation_Validated" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationLocation %>" /></td><td><uc:SupplyTrackSearchLocation ID="searchDestinationLocation" runat="server" OnValidated="searchDestinationLocation_Validated" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /></td><td><uc:SupplyTrackSearchOrder ID="searchOrder" runat="server" OnValidated="searchOrder_Validated" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /></td><td><uc:SupplyTrackSearchPartModel ID="searchPartModel" runat="server" OnValidated="searchPartModel_Validated" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Incoterm %>" /></td><td><asp:DropDownList ID="ddlIncoterm" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EventInitialDate %>" /></td><td>
            <asp:TextBox ID="txtEventInitialDate" runat="server" />
            <dramcale:Calendar ID="calEventInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtEventInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeEventInitialDate" runat="server" TargetControlID="txtEventInitialDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="mevEventInitialDate" runat="server" ControlExtender="meeEventInitialDate" ControlToValidate="txtEventInitialDate" Text="*" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EventEndDate %>" /> <asp:TextBox ID="txtEventEndDate" runat="server" />
            <dramcale:Calendar ID="calEventEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEventEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeEventEndDate" runat="server" TargetControlID="txtEventEndDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="mevEventEndDate" runat="server" ControlExtender="meeEventEndDate" ControlToValidate="txtEventEndDate" Text="*" />
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ERPTransferNumber %>" /></td><td><asp:TextBox ID="txtERPTransferNumber" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, From %>" /></td><td>
            <asp:TextBox ID="txtFrom" runat="server" />
            <dramcale:Calendar ID="CalendarFrom" runat="server" DatePickerMode="true" TextBoxId="txtFrom" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <asp:CompareValidator ID="compFechaOrdenInicial" runat="server" ControlToValidate="txtFrom" Operator="DataTypeCheck" Type="Date" Text="*" />
            <ajaxToolkit:MaskedEditExtender ID="meeOrderDate" runat="server" TargetControlID="txtFrom" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidatorOrderDate" runat="server" ControlExtender="meeOrderDate" ControlToValidate="txtFrom" Text="*" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtTo" runat="server" />
            <dramcale:Calendar ID="CalendarTo" runat="server" DatePickerMode="true" TextBoxId="txtTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <asp:CompareValidator ID="CompareFecOrden" runat="server" ControlToValidate="txtTo" ControlToCompare="txtFrom" Operator="GreaterThanEqual" Type="Date" Text="*" />
            <ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtTo" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtTo" Text="*" />
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /></td><td>
            <asp:RadioButtonList ID="rblStatus" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="-1" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
                <asp:ListItem Value="true" Text="<%$ Resources:SupplyTrack, WithBalance %>" />
                <asp:ListItem Value="false" Text="<%$ Resources:SupplyTrack, WithoutBalance %>" />
            </asp:RadioButtonList>
        </td></tr>
        <tr><td><asp:Label ID="lblConf1" Text="<%$ Resources:SupplyTrack, OrderConfirmation %>" runat="server" /></td><td>
            <asp:CheckBox ID="chbConf1" runat="server" />
            <input type="radio" id="rdbWithoutConf1" runat="server" name="conf1" checked="true" onclick="stControl('hdnWithConf1').value = 'false'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithoutConfirmation %>" />
            <input type="radio" id="rdbWithConf1" runat="server" name="conf1" onclick="stControl('hdnWithConf1').value = 'true'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithConfirmation %>" />
        </td></tr>
        <tr><td><asp:Label ID="lblAut1" Text="<%$ Resources:SupplyTrack, OrderAuthorization %>" runat="server" /></td><td>
            <asp:CheckBox ID="chbAut1" runat="server" />
            <input type="radio" id="rdbWithoutAut1" runat="server" name="aut1" checked="true" onclick="stControl('hdnWithoutAut1').value = 'true'; stControl('hdnStatusAut1').value = ''" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotAuthorized %>" />
            <input type="radio" id="rdbAuthorizedAut1" runat="server" name="aut1" onclick="stControl('hdnWithoutAut1').value = 'false'; stControl('hdnStatusAut1').value = 'A'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Authorized %>" />
            <input type="radio" id="rdbRejectedAut1" runat="server" name="aut1" onclick="stControl('hdnWithoutAut1').value = 'false'; stControl('hdnStatusAut1').value = 'R'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Rejected %>" />
        </td></tr>
        <tr><td><asp:Label ID="lblConf2" Text="<%$ Resources:SupplyTrack, FinalConfirmation %>" runat="server" /></td><td>
            <asp:CheckBox ID="chbConf2" runat="server" />
            <input type="radio" id="rdbWithoutConf2" runat="server" name="conf2" checked="true" onclick="stControl('hdnWithConf2').value = 'false'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithoutConfirmation %>" />
            <input type="radio" id="rdbWithConf2" runat="server" name="conf2" onclick="stControl('hdnWithConf2').value = 'true'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithConfirmation %>" />
        </td></tr>
        <tr><td><asp:Label ID="lblAut2" Text="<%$ Resources:SupplyTrack, FinalAuthorization %>" runat="server" /></td><td>
            <asp:CheckBox ID="chbAut2" runat="server" />
            <input type="radio" id="rdbWithoutAut2" runat="server" name="aut2" checked="true" onclick="stControl('hdnWithoutAut2').value = 'true'; stControl('hdnStatusAut2').value = ''" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotAuthorized %>" />
            <input type="radio" id="rdbAuthorizedAut2" runat="server" name="aut2" onclick="stControl('hdnWithoutAut2').value = 'false'; stControl('hdnStatusAut2').value = 'A'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Authorized %>" />
            <input type="radio" id="rdbRejectedAut2" runat="server" name="aut2" onclick="stControl('hdnWithoutAut2').value = 'false'; stControl('hdnStatusAut2').value = 'R'" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Rejected %>" />
        </td></tr>
    </table>
    <asp:Button ID="btnSearch" runat="server" Text="OK" OnClick="btnSearch_Click" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpSearchRelease" runat="server"><ContentTemplate>
        <table id="tblGrid" runat="server" visible="false"><tr><td>
            <asp:GridView ID="grdRelease" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataKeyNames="IdRelease"
                OnPageIndexChanging="grdRelease_PageIndexChanging">
                <Columns>
                    <asp:HyperLinkField DataTextField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" DataNavigateUrlFields="IdRelease,Type" DataNavigateUrlFormatString="Pag_AddRelease.aspx?IdRelease={0}&Tipo={1}" />
                    <asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
                    <asp:BoundField DataField="Type" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
                    <asp:BoundField DataField="Status" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
                    <asp:BoundField DataField="OrderQuantity" HeaderText="<%$ Resources:SupplyTrack, OrderQuantity %>" />
                    <asp:BoundField DataField="Accumulated" HeaderText="<%$ Resources:SupplyTrack, Accumulated %>" />
                </Columns>
            </asp:GridView>
        </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate>
        <asp:Label ID="lblErrors" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" style="display: none" />
</asp:Content>
