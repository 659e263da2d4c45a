<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailBLDetail" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBL" Src="~/WEB/UserControls/SupplyTrackSearchBL.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:HiddenField ID="hdnIdInvoice" runat="server" />
    <asp:HiddenField ID="hdnIdLocationSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdLocationCustomer" runat="server" />
    <asp:TextBox ID="txtItem" runat="server" />
    <asp:RegularExpressionValidator ID="revItem" runat="server" ControlToValidate="txtItem" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantity" runat="server" />
    <asp:RegularExpressionValidator ID="revQuantity" runat="server" ControlToValidate="txtQuantity" ValidationExpression=".*" Text="*" />
    <asp:UpdatePanel ID="udpBL" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnIdDocumentoTransporte" runat="server" />
    BL <uc:SupplyTrackSearchBL ID="ssBL" runat="server" OnCleared="ssBL_Cleared" OnValidated="ssBL_Validated" />
    <asp:Image ID="imgDocumentRelatedToAnotherInvoice" runat="server" />
    <asp:CompareValidator ID="cvBL" runat="server" ControlToValidate="txtItem" Operator="DataTypeCheck" Type="Integer" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitPrice %>" /> <asp:TextBox ID="txtUnitPrice" runat="server" />
    <asp:RegularExpressionValidator ID="revUnitaryPrice" runat="server" ControlToValidate="txtUnitPrice" ValidationExpression=".*" Text="*" />
    <asp:UpdatePanel ID="udpService" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <select id="Services" runat="server"></select>
    <asp:HiddenField ID="hdnIdSurcharge" runat="server" />
    <asp:HiddenField ID="hdnIdService" runat="server" />
    <asp:HiddenField ID="hdnIdAnnex" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="ddlCurrency" runat="server" />
    <asp:CompareValidator ID="cvCurrency" runat="server" ControlToValidate="ddlCurrency" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyConversion %>" /> <asp:TextBox ID="txtCurrencyConversion" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCurrencyConversion" runat="server" ControlToValidate="txtCurrencyConversion" Text="*" />
    <asp:RegularExpressionValidator ID="revCurrencyConversion" runat="server" ControlToValidate="txtCurrencyConversion" ValidationExpression=".*" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRate %>" /> <asp:TextBox ID="txtExchangeRate" runat="server" />
    <asp:RequiredFieldValidator ID="rfvExchangeRate" runat="server" ControlToValidate="txtExchangeRate" Text="*" />
    <asp:RegularExpressionValidator ID="revExchangeRate" runat="server" ControlToValidate="txtExchangeRate" ValidationExpression=".*" Text="*" />
    <obougrid:Grid ID="grdTaxes" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdTaxes_update">
      <Columns>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="SelectTax" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="NameNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="RateNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TaxOverTaxNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtComments" runat="server" />
</asp:Content>
