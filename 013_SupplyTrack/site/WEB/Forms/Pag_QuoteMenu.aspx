<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_QuoteMenu" %>
<%-- Pag_QuoteMenu: search of the company's service quotes (ServiceQuoteBLL.searchQuote) by quote, supplier, service, route, validity, status and premium; opens Pag_Quote --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchQuotationNumber" Src="~/WEB/UserControls/SupplyTrackSearchQuotationNumber.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchQuote" Src="~/WEB/UserControls/SupplyTrackSearchQuote.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteRoutes" Src="~/WEB/UserControls/SupplyTrackAutoCompleteRoutes.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="ButtonNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="ButtonNuevo_Click" CausesValidation="false" />
    <asp:Button ID="ButtonConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="ButtonConsultar_Click" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" Visible="false" OnClick="btnClearFields_Click" />
    <uc:SupplyTrackSearchQuotationNumber ID="ctrlQuote" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, QuotationNumber %>" Visible="false" />
    <uc:SupplyTrackSearchQuote ID="ctrlReference" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Quote %>" Visible="false" />
    <uc:SupplyTrackSearchPartModel ID="sspService" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Service %>" Visible="false" />
    <asp:Label ID="lblAnnex" runat="server" Visible="false" />
    <asp:DropDownList ID="ddlAnnex" runat="server" Visible="false" DataTextField="Name" DataValueField="IdCatalog" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList>
    <asp:Label ID="lblTransport" runat="server" Visible="false" />
    <asp:DropDownList ID="ddlTransport" runat="server" Visible="false" DataTextField="Name" DataValueField="IdCatalog" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList>
    <asp:Label ID="lblLogisticRoute" runat="server" Visible="false" />
    <uc:SupplyTrackAutoCompleteRoutes ID="ctrlRoute" runat="server" Visible="false" />
    <asp:Label ID="lblValQuote" runat="server" Visible="false" />
    <asp:Label ID="lblFrom" runat="server" Visible="false" />
    <asp:TextBox ID="txtValFrom" runat="server" Visible="false" />
    <dramcale:Calendar ID="calValFrom" runat="server" DatePickerMode="true" TextBoxId="txtValFrom" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" Visible="false" />
    <asp:Label ID="lblReqValFrom" runat="server" />
    <ajax:MaskedEditExtender ID="meeFromDateQuote" runat="server" TargetControlID="txtValFrom" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFromDateQuote" runat="server" ControlExtender="meeFromDateQuote" ControlToValidate="txtValFrom" Text="*" />
    <asp:Label ID="lblFormatoFrom" runat="server" Visible="false" />
    <asp:Label ID="lblTo" runat="server" Visible="false" />
    <asp:TextBox ID="txtValTo" runat="server" Visible="false" />
    <dramcale:Calendar ID="calValTo" runat="server" DatePickerMode="true" TextBoxId="txtValTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" Visible="false" />
    <asp:Label ID="lblReqValTo" runat="server" />
    <ajax:MaskedEditExtender ID="meeToDateQuote" runat="server" TargetControlID="txtValTo" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevToDateQuote" runat="server" ControlExtender="meeToDateQuote" ControlToValidate="txtValTo" Text="*" />
    <asp:Label ID="lblFormatoTo" runat="server" Visible="false" />
    <uc:SupplyTrackSearchEntity ID="ctrlSupplier" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Supplier %>" Visible="false" />
    <asp:Label ID="lblQuoteStatus" runat="server" Visible="false" />
    <asp:RadioButtonList ID="rblStatus" runat="server" Visible="false"><asp:ListItem Value="O">O</asp:ListItem><asp:ListItem Value="C">C</asp:ListItem><asp:ListItem Value="A">A</asp:ListItem></asp:RadioButtonList>
    <asp:Label ID="lblPremium" runat="server" Visible="false" />
    <asp:RadioButtonList ID="rblPremium" runat="server" Visible="false"><asp:ListItem Value="Y">Y</asp:ListItem><asp:ListItem Value="N">N</asp:ListItem><asp:ListItem Value="A">A</asp:ListItem></asp:RadioButtonList>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" Visible="false" OnClick="btnSearch_Click" />
    <asp:GridView ID="grdQuote" runat="server" AutoGenerateColumns="false" DataKeyNames="IdQuote" AllowPaging="true" OnPageIndexChanging="grdQuote_PageIndexChanging" OnSelectedIndexChanged="grdQuote_SelectedIndexChanged" OnRowDataBound="grdQuote_DataBound">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundField DataField="QuoteNumber" HeaderText="<%$ Resources:SupplyTrack, QuoteNumber %>" />
            <asp:BoundField DataField="SupplierQuoteNumber" HeaderText="<%$ Resources:SupplyTrack, SupplierQuoteNumber %>" />
            <asp:BoundField DataField="SupplierName" HeaderText="<%$ Resources:SupplyTrack, SupplierName %>" />
            <asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="DateStart" HeaderText="<%$ Resources:SupplyTrack, DateStart %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="DateEnd" HeaderText="<%$ Resources:SupplyTrack, DateEnd %>" DataFormatString="{0:d}" />
            <asp:BoundField />
        </Columns>
    </asp:GridView>
</asp:Content>
