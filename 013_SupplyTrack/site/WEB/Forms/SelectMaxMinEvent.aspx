<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.SelectMaxMinEvent" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- SelectMaxMinEvent (module 09, class of Pag_SelectMaxMinEvent.aspx.cs): the filter of a max/min event selection (number,
     dates, part/supplier or model/customer, origin and destination); a plain page whose handlers do nothing yet. --%>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnClearFields" runat="server" Text="X" OnClick="btnClearFileds_Click" />
    <asp:UpdatePanel ID="updFilterParameters" runat="server"><ContentTemplate>
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxMinEventNumber %>" /></td><td><asp:TextBox ID="txtNumberMM" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /></td><td>
            <asp:TextBox ID="txtInitialDate" runat="server" />
            <dramcale:Calendar ID="InitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" Text="*" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
        </td></tr>
        <tr><td></td><td>
            <input type="radio" id="partSupplier" runat="server" name="type" checked="true" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartSupplier %>" />
            <input type="radio" id="modelCustomer" runat="server" name="type" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ModelCustomer %>" />
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /></td><td>
            <asp:TextBox ID="txtSupplier" runat="server" />
            <asp:HiddenField ID="hdnIdSupplier" runat="server" />
            <asp:HiddenField ID="hdnSupplierLocation" runat="server" />
            <asp:Button ID="btnValidateSupplier" runat="server" Text="Ok" OnClick="btnValidateSupplier_Click" />
            <asp:Label ID="lblCompanyName" runat="server" />
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /></td><td>
            <asp:TextBox ID="txtPart" runat="server" />
            <asp:HiddenField ID="hdnIdPart" runat="server" />
            <asp:HiddenField ID="hdnPart" runat="server" />
            <asp:Button ID="btnValidatePart" runat="server" Text="Ok" OnClick="btnValidatePart_Click" />
            <asp:Label ID="lblDescription" runat="server" />
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginLocation %>" /></td><td>
            <asp:TextBox ID="txtOriginLocation" runat="server" />
            <asp:HiddenField ID="hdnIdOriginLocation" runat="server" />
            <asp:HiddenField ID="hdnOriginLocation" runat="server" />
            <asp:Button ID="btnValidateOriginLoation" runat="server" Text="Ok" OnClick="btnValidateOriginLocation_Click" />
            <asp:Label ID="lblCompanyName1" runat="server" />
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationLocation %>" /></td><td>
            <asp:TextBox ID="txtDestinationLocation" runat="server" />
            <asp:HiddenField ID="hdnIdDestinationLocation" runat="server" />
            <asp:HiddenField ID="hdnDestinationLocation" runat="server" />
            <asp:Button ID="btnValidateDestinationLocation" runat="server" Text="Ok" OnClick="btnVlidateDestinationLocation_Click" />
            <asp:Label ID="lblCompanyName2" runat="server" />
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /></td><td><asp:RadioButtonList ID="rblType" runat="server" RepeatDirection="Horizontal" /></td></tr>
    </table>
    <asp:Button ID="btnSearchMaxMinEvent" runat="server" Text="OK" OnClick="btnSearchMM_Click" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpMesages" runat="server"><ContentTemplate>
        <asp:Label ID="lblMessages" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="updSearchResults" runat="server"><ContentTemplate>
        <table id="tblSearchResults" runat="server"><tr><td>
            <table id="tblGrid" runat="server"><tr><td>
                <asp:GridView ID="grdMaxMinEvent" runat="server" AutoGenerateColumns="true" />
            </td></tr></table>
        </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" style="display: none" />
</form>
</body>
</html>
