<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CatalogoRegla8va" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.WEB.Controls" Assembly="SupplyTrack" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_CatalogoRegla8va (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblAuthorization8Rule" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="udpForm" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblAuthorizationNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizationNumber %>" /> <asp:TextBox ID="txtAuthorizationNumber" runat="server" />
    <asp:RequiredFieldValidator ID="reqtxtAuthorizationNumber" runat="server" ControlToValidate="txtAuthorizationNumber" Text="*" />
    <asp:Label ID="lblStartDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtStartDate" runat="server" />
    <dramcale:Calendar ID="CalendarFromDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mmeFromDate" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFromDate" runat="server" ControlToValidate="txtStartDate" ControlExtender="mmeFromDate" Text="*" />
    <asp:RequiredFieldValidator ID="reqtxtStartDate" runat="server" ControlToValidate="txtStartDate" Text="*" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="ddlCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountry_SelectedIndexChanged" />
    <asp:CompareValidator ID="cmpCountry" runat="server" ControlToValidate="ddlCountry" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblEndDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="CalendarEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mmeToDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevToDate" runat="server" ControlToValidate="txtEndDate" ControlExtender="mmeToDate" Text="*" />
    <asp:RequiredFieldValidator ID="reqtxtEndDate" runat="server" ControlToValidate="txtEndDate" Text="*" />
    <asp:Label ID="lblHTSCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HTSCode %>" /> <asp:TextBox ID="txtHTSCode" runat="server" />
    <asp:Label ID="lblHTSCodeValue" runat="server" />
    <a id="lnkFraccion" runat="server"></a>
    <input type="button" id="btnTarifa" value="<%$ Resources:SupplyTrack, Rate %>" runat="server" CausesValidation="false" OnServerClick="btnTarifa_ServerClick" />
    <asp:RequiredFieldValidator ID="reqtxtHTSCode" runat="server" ControlToValidate="txtHTSCode" Text="*" />
    <asp:Label ID="lblCUM" runat="server" />
    CUM <asp:DropDownList ID="ddlCUM" runat="server" />
    <asp:CompareValidator ID="comCUM" runat="server" ControlToValidate="ddlCUM" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblQuantity" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantity" runat="server" />
    <asp:RegularExpressionValidator ID="RegQuantity" runat="server" ControlToValidate="txtQuantity" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="reqtxtQuantity" runat="server" ControlToValidate="txtQuantity" Text="*" />
    <asp:Label ID="lblDollarValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DollarValue %>" /> <asp:TextBox ID="txtDollarValue" runat="server" />
    <asp:RegularExpressionValidator ID="RegtxtDollarValue" runat="server" ControlToValidate="txtDollarValue" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="reqtxtDollarValue" runat="server" ControlToValidate="txtDollarValue" Text="*" />
    <asp:Label ID="LblDescripcion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="TxtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="RqdDescripcion" runat="server" ControlToValidate="TxtDescripcion" Text="*" />
    <asp:HiddenField ID="hdnIdFraccionAutorizada" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnNumeroAutorizacion" runat="server" />
    <asp:HiddenField ID="hdnFechaInicio" runat="server" />
    <asp:HiddenField ID="hdnFechaFin" runat="server" />
    <asp:HiddenField ID="hdnIdFraccion" runat="server" />
    <asp:HiddenField ID="hdnFraccion" runat="server" />
    <asp:HiddenField ID="hdnCantidad" runat="server" />
    <asp:HiddenField ID="hdnIdUMC" runat="server" />
    <asp:HiddenField ID="hdnIdCountry" runat="server" />
    <asp:HiddenField ID="hdnValorDolaresFactura" runat="server" />
    <asp:HiddenField ID="hdnDescFraccion" runat="server" />
    <asp:HiddenField ID="hdnDescription" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_OnClick" CausesValidation="false" />
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr id="Tr1" runat="server"><td></td></tr></table>
    <st:RowIndexGridView ID="grdFraccionAutorizada" runat="server" AutoGenerateColumns="false" DataKeyNames="IdFraccionAutorizada" OnRowDataBound="grdFraccionAutorizada_RowDataBound" OnRowCommand="grdFraccionAutorizada_RowCommand">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, AuthorizationNumber %>"><ItemTemplate><asp:LinkButton ID="lnkSelect" runat="server" CausesValidation="false" CommandName="Select" CommandArgument='<%# Eval("IdFraccionAutorizada") %>' Text='<%# Eval("NumeroAutorizacion") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, HTSCode %>" DataField="HTSCode" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, StartDate %>"><ItemTemplate><asp:Label ID="grdlblStartDate" runat="server" Text='<%# Eval("FechaInicio", "{0:d}") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, EndDate %>"><ItemTemplate><asp:Label ID="grdlblEndDate" runat="server" Text='<%# Eval("FechaFin", "{0:d}") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CUM %>"><ItemTemplate><asp:Label ID="grdlblCUM" runat="server" Text='<%# Eval("CUM") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><asp:Label ID="grdlblCantidad" runat="server" Text='<%# Eval("Cantidad") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DollarValue %>"><ItemTemplate><asp:Label ID="grdlblValue_Dollars" runat="server" Text='<%# Eval("ValorDolaresFactura") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><asp:Label ID="grdlblDescription" runat="server" Text='<%# Eval("Descripcion") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </st:RowIndexGridView>
    <dramwind:Dialog ID="dlgDelete" runat="server" />
    <asp:Button ID="btnCancelDelete" Text="<%$ Resources:SupplyTrack, CancelDelete %>" runat="server" OnClick="btnCancelDelete_Click" />
    <asp:Button ID="btnAcceptDelete" Text="<%$ Resources:SupplyTrack, AcceptDelete %>" runat="server" OnClick="btnAcceptDelete_Click" />
</asp:Content>
