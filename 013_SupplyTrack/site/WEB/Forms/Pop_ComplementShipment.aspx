<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ComplementShipment" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="chkHeader" runat="server" />
    <asp:Label ID="lblInfoExtra" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:Button ID="btnCerrar" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:HiddenField ID="hdnIdComplementShipment" runat="server" />
    <asp:Label ID="lblExportador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Exporter %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompExportador" runat="server" WebServiceType="AllEntities" />
    <asp:Label ID="lblUSPPI" runat="server" />
    USPPI <asp:TextBox ID="txtUSPPI" runat="server" />
    <asp:Label ID="lblConsignatario" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Consignee %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompConsignatario" runat="server" WebServiceType="Consignee" />
    <asp:Label ID="lblPuertoExpo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PuertoExpo %>" /> <asp:DropDownList ID="ddlPuertoExpo" runat="server" />
    <asp:Label ID="lblFechaExpo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExportDate %>" /> <asp:TextBox ID="txtFechaExpo" runat="server" />
    <dramcale:Calendar ID="dteFechaExpo" runat="server" DatePickerMode="true" TextBoxId="txtFechaExpo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeFechaExpo" runat="server" TargetControlID="txtFechaExpo" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFechaExpo" runat="server" ControlExtender="meeFechaExpo" ControlToValidate="txtFechaExpo" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtFilingOption" Text="*" />
    <asp:Label ID="lblTipoTransporte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeTransport %>" /> <asp:DropDownList ID="ddlTipoTransporte" runat="server" />
    <asp:Label ID="lblPortUnloading" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PortUnloading %>" /> <asp:TextBox ID="txtPortUnloading" runat="server" />
    <asp:RegularExpressionValidator ID="revPortUnloading" runat="server" ControlToValidate="txtPortUnloading" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblFilingOption" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FilingOption %>" /> <asp:TextBox ID="txtFilingOption" runat="server" />
    <asp:RegularExpressionValidator ID="revFilingOption" runat="server" ControlToValidate="txtFilingOption" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblSEDLabel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SEDLabel %>" /> <asp:TextBox ID="txtSEDLabel" runat="server" />
    <asp:RegularExpressionValidator ID="revSEDLabel" runat="server" ControlToValidate="txtSEDLabel" ValidationExpression=".*" Text="*" />
    <asp:GridView ID="grdMerchandise" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyNames="IdPartialShipmentDetail" OnPageIndexChanging="grdMerchandise_PageIndexChanging" OnRowDataBound="grdMerchandise_RowDataBound">
      <Columns>
        <asp:TemplateField><ItemTemplate><asp:CheckBox ID="grdchkActive" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <asp:BoundField DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <asp:BoundField DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundField DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UMTQuantityHeader %>"><ItemTemplate><asp:TextBox ID="grdtxtTUMQuantity" runat="server" Text='<%# Eval("CantidadUMT2") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UMT %>"><ItemTemplate><asp:DropDownList ID="ddlUMT" runat="server" DataSource='<%# unidadesMedida() %>' DataTextField="Nombre" DataValueField="IdCatalogo" /><asp:Label ID="lblIdUMT2" runat="server" Visible="false" Text='<%# Eval("IdUMT2") %>' /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
</asp:Content>
