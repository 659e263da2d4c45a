<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AVC" %>
<%-- Pag_AVC (module 04): a crossing notice typed (Pag_SearchAVC's New) or opened by IdAVC (a row of its grid), saved through
     AVCBLL (InsertarAvisoCruce, UpdateAVC). The document types are TipoDocumentoAVC's (db/modules/04-customs.sql). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Label ID="lblTitle" runat="server" Text="AVC" /></h3>
    <asp:Label ID="lblMessages" runat="server" />
    <table>
      <tr><td><asp:Label ID="lblNumeroAVC" runat="server" Text="<%$ Resources:SupplyTrack, NumberAVC %>" /></td><td><asp:Label ID="lblNumeroAVCValue" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblFechaEmision" runat="server" Text="<%$ Resources:SupplyTrack, IssueDate %>" /></td><td><asp:Label ID="lblFechaEmisionValue" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblFechaVigencia" runat="server" Text="<%$ Resources:SupplyTrack, ValidityDate %>" /></td><td><asp:Label ID="lblFechaVigenciaValue" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblValidacionAgencia" runat="server" Text="<%$ Resources:SupplyTrack, AgencyValidation %>" /></td><td><asp:Label ID="lblValidacionAgenciaValue" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblAduana" runat="server" AssociatedControlID="ddlAduana" Text="<%$ Resources:SupplyTrack, Aduana %>" /></td>
          <td><asp:DropDownList ID="ddlAduana" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAduana_SelectedIndexChanged" /></td></tr>
      <tr><td><asp:Label ID="lblPatente" runat="server" AssociatedControlID="ddlPatente" Text="<%$ Resources:SupplyTrack, Patente %>" /></td><td><asp:DropDownList ID="ddlPatente" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblRFCFirma" runat="server" AssociatedControlID="ddlRFCFirma" Text="<%$ Resources:SupplyTrack, SignerRFC %>" /></td><td><asp:DropDownList ID="ddlRFCFirma" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblTipoOperacion" runat="server" AssociatedControlID="rdbTipoOperacion" Text="<%$ Resources:SupplyTrack, TypeOperation %>" /></td>
          <td><asp:RadioButtonList ID="rdbTipoOperacion" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True" /><asp:ListItem Value="2" /></asp:RadioButtonList></td></tr>
      <tr><td><asp:Label ID="lblTipoDocumento" runat="server" AssociatedControlID="ddlTipoDocumento" Text="<%$ Resources:SupplyTrack, DocumentType %>" /></td>
          <td><asp:DropDownList ID="ddlTipoDocumento" runat="server"><asp:ListItem Value="1" Text="Pedimento" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, ConsolidatedNotice %>" /></asp:DropDownList></td></tr>
      <tr><td><asp:Label ID="lblModalidadCruce" runat="server" AssociatedControlID="ddlModalidadCruce" Text="<%$ Resources:SupplyTrack, CrossingMode %>" /></td>
          <td><asp:DropDownList ID="ddlModalidadCruce" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblTAG" runat="server" AssociatedControlID="txtTAG" Text="<%$ Resources:SupplyTrack, NumeroTAG %>" /></td><td><asp:TextBox ID="txtTAG" runat="server" MaxLength="30" /></td></tr>
      <tr><td><asp:Label ID="lblNumeroGafete" runat="server" AssociatedControlID="txtNumeroGafete" Text="<%$ Resources:SupplyTrack, BadgeNumber %>" /></td><td><asp:TextBox ID="txtNumeroGafete" runat="server" MaxLength="30" /></td></tr>
      <tr><td><asp:Label ID="lblFastID" runat="server" AssociatedControlID="txtFastID" Text="<%$ Resources:SupplyTrack, FastIdNumber %>" /></td><td><asp:TextBox ID="txtFastID" runat="server" MaxLength="30" /></td></tr>
      <tr><td><asp:Label ID="lblCartaPorte" runat="server" AssociatedControlID="txtCartaPorte" Text="<%$ Resources:SupplyTrack, Waybill %>" /></td><td><asp:TextBox ID="txtCartaPorte" runat="server" MaxLength="50" /></td></tr>
      <tr><td><asp:Label ID="lblNumeroPedimento" runat="server" AssociatedControlID="txtNumeroPedimento" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /></td><td><asp:TextBox ID="txtNumeroPedimento" runat="server" MaxLength="20" /></td></tr>
      <tr><td><asp:Label ID="lblConsolidated" runat="server" AssociatedControlID="chkConsolidated" Text="<%$ Resources:SupplyTrack, Consolidated %>" /></td><td><asp:CheckBox ID="chkConsolidated" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblPatente2" runat="server" AssociatedControlID="ddlPatente2" Text="<%$ Resources:SupplyTrack, Patent2 %>" /></td><td><asp:DropDownList ID="ddlPatente2" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblPatente3" runat="server" AssociatedControlID="ddlPatente3" Text="<%$ Resources:SupplyTrack, Patent3 %>" /></td><td><asp:DropDownList ID="ddlPatente3" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblDatosAdicionales" runat="server" AssociatedControlID="txtDatosAdicionales" Text="<%$ Resources:SupplyTrack, AdditionalData %>" /></td><td><asp:TextBox ID="txtDatosAdicionales" runat="server" MaxLength="250" TextMode="MultiLine" /></td></tr>
    </table>
    <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    <asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" CausesValidation="false" />
</asp:Content>
