<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.SimulatorForecastPiecesPartsReport" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- SimulatorForecastPiecesPartsReport (module 07): the forecast simulator of pieces by part/model and pedimento key. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="cldEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskValidatorEndDate" runat="server" ControlExtender="mskEndDate" ControlToValidate="txtEndDate" Text="*" />
    <asp:RequiredFieldValidator ID="reqTxtEndDate" runat="server" ControlToValidate="txtEndDate" Text="*" />
    <asp:UpdatePanel ID="upCodePedimentos" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Repeater ID="RepeaterCodePedimentos" runat="server" OnItemCommand="RepeaterCodePedimentos_ItemCommand" OnItemDataBound="RepeaterCodePedimentos_ItemDataBound">
        <ItemTemplate><asp:DropDownList ID="ddlClavesPedimento" runat="server" /><asp:Button ID="btnAddClavePedimento" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="AddClavePedimento" CausesValidation="false" /></ItemTemplate>
    </asp:Repeater>
    <asp:UpdatePanel ID="upPartModel" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Repeater ID="RepeaterPartModel" runat="server" OnItemCommand="RepeaterPartModel_ItemCommand" OnItemDataBound="RepeaterPartModel_ItemDataBound">
        <ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackAutocompleteAdd ID="autoPartModelNumber" runat="server" WebServiceType="PartModel" /><asp:HiddenField ID="hdnIdUMP" runat="server" /><asp:Label ID="lblUMP" runat="server" /><asp:TextBox ID="txtQuantity" runat="server" Text='<%# Eval("Quantity") %>' /><asp:Button ID="btnAddPartModel" Text="<%$ Resources:SupplyTrack, AddPartModel %>" runat="server" CommandName="AddRow" CausesValidation="false" /></ItemTemplate>
    </asp:Repeater>
    <asp:UpdatePanel ID="upErrorPartModel" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:CustomValidator ID="cusErrorPartModel" runat="server" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
