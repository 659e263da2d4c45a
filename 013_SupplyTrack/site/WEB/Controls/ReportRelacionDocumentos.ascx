<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportRelacionDocumentos" %>
<%-- Document relation (relación de documentos) of pedimentos and their vehicles: header, pedimentos, remesas, print --%>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<div id="lblTitulo" runat="server"></div>
<asp:Button ID="btnPrint" Text="<%$ Resources:SupplyTrack, btnPrint %>" runat="server" OnClick="btnPrint_Click" CausesValidation="false" />
<input type="button" id="btnSearch" value="<%$ Resources:SupplyTrack, Search %>" runat="server" onserverclick="btnSearch_Click" CausesValidation="false" />
<asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
<asp:Button ID="btnNewSearch" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNewSearch_Click" CausesValidation="false" />
<table>
    <tr>
        <td><asp:Label ID="Label1" Text="Folio" runat="server" /></td>
        <td><asp:TextBox ID="txtFolio" runat="server" /> <asp:Label ID="lblInvoiceNumberAuto" runat="server" /> <asp:Label ID="lblFolioConfiguration" runat="server" /></td>
        <td id="tdAutogenerate" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Autogenerate %>" /> <asp:CheckBox ID="chkAutogenerate" runat="server" AutoPostBack="true" OnCheckedChanged="AutogenerateInvoiceNumber_OnClick" /></td>
    </tr>
</table>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssueDate %>" /> <uc:DateTimePicker ID="dtpFechaEmision" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:DropDownList ID="ddlPatente" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPatente_SelectedIndexChanged" />
<asp:CompareValidator ID="cmpddlPatente" runat="server" ControlToValidate="ddlPatente" Operator="NotEqual" ValueToCompare="-1" Text="*" />
<asp:Label ID="Label2" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackAutocompleteAdd ID="aTxtCarrier" runat="server" OnSelect="Carrier_Select" WebServiceType="Carrier" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsClearance %>" /> <asp:DropDownList ID="ddlAduanaDespacho" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAduanaDespacho_SelectedIndexChanged" />
<asp:CompareValidator ID="cmpddlAduanaDespacho" runat="server" ControlToValidate="ddlAduanaDespacho" Operator="NotEqual" ValueToCompare="-1" Text="*" />
<asp:Label ID="Label3" runat="server" />
<asp:Label ID="lblCAAT" runat="server" />
<asp:Label ID="lblOperationType" runat="server" />
<asp:RadioButton ID="radTipoOperacionImpo" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="radTipoOperacionImpo_CheckedChanged" />
<asp:RadioButton ID="radTipoOperacionExpo" runat="server" AutoPostBack="true" OnCheckedChanged="radTipoOperacioExpo_CheckedChanged" />
<asp:Button ID="btnSearchDetails" Text="<%$ Resources:SupplyTrack, SearchDetails %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
<asp:Button ID="btnEditHeader" Text="<%$ Resources:SupplyTrack, EditHeader %>" runat="server" OnClick="btnEditHeader_Click" CausesValidation="false" />
<asp:Label ID="lblError" runat="server" />
<dramwind:Dialog ID="dlgEditHeader" runat="server">
    <asp:Button ID="btnContinueEdit" Text="<%$ Resources:SupplyTrack, ContinueEdit %>" runat="server" OnClick="btnContinueEdit_Click" CausesValidation="false" />
    <asp:Button ID="btnCancelEdit" Text="<%$ Resources:SupplyTrack, CancelEdit %>" runat="server" OnClick="btnCancelEdit_Click" CausesValidation="false" />
</dramwind:Dialog>
<div id="divPedimentos" runat="server">
    <asp:Label ID="lblMessage" runat="server" />
    <asp:PlaceHolder ID="phPedimentos" runat="server" Visible="false">
        <input type="text" id="txtFiltroPedimentos" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SelectAll %>" /> <asp:CheckBox ID="chkSelectAll" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pedimentos %>" /> <asp:CheckBoxList ID="chlPedimentos" runat="server" />
        <asp:Button ID="btnChangeVehiclesNumbers" Text="<%$ Resources:SupplyTrack, ChangeVehicleNumbers %>" runat="server" OnClick="btnChangeVehiclesNumbers_Click" CausesValidation="false" />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phRemesas" runat="server" Visible="false">
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Remesas %>" /> <asp:CheckBoxList ID="chlRemesas" runat="server" />
        <asp:Button ID="btnReturnToSelPedimentos" Text="<%$ Resources:SupplyTrack, Back %>" runat="server" OnClick="btnReturnToSelPedimentos_Click" CausesValidation="false" />
    </asp:PlaceHolder>
</div>
<asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
<asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" CausesValidation="false" />
<asp:Button ID="btnLiberacionMercancia" Text="<%$ Resources:SupplyTrack, ReleaseGoods %>" runat="server" OnClick="btnLiberacionMercancia_OnClick" CausesValidation="false" />
<dramwind:Dialog ID="dlgDeleteDoda" runat="server">
    <asp:Button ID="btnDeleteDoda" Text="<%$ Resources:SupplyTrack, DeleteDODA %>" runat="server" OnClick="btnDeleteDoda_Click" CausesValidation="false" />
    <asp:Button ID="CloseDeleteDoda" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClick="CloseDeleteDoda_Click" CausesValidation="false" />
</dramwind:Dialog>
<dramwind:Dialog ID="dlgFolio" runat="server">
    <asp:Button ID="btnFolioYes" Text="<%$ Resources:SupplyTrack, Yes %>" runat="server" OnClick="btnFolioYes_Click" CausesValidation="false" />
</dramwind:Dialog>
<dramwind:Dialog ID="dlgConfirmarLiberarMercancia" runat="server">
    <asp:Button ID="btnNo" Text="<%$ Resources:SupplyTrack, No %>" runat="server" OnClick="btnConfirmarLiberarMercanciaNo_OnClick" CausesValidation="false" />
    <asp:Button ID="btnYes" Text="<%$ Resources:SupplyTrack, Yes %>" runat="server" OnClick="btnConfirmarLiberarMercanciaYes_OnClick" CausesValidation="false" />
</dramwind:Dialog>
