<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MovementNotice" %>
<%-- Pag_MovementNotice (module 21): a movement notice typed (Pag_SearchMovementNotice's New) or opened by IdMovementNotice, saved through MovementNoticeBLL. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Label ID="lblTitle" runat="server" /></h3>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:ValidationSummary ID="vsMovementNotice" runat="server" />
    <table>
      <tr><td><asp:Label ID="lblFolio" runat="server" AssociatedControlID="txtFolio" Text="<%$ Resources:SupplyTrack, Folio %>" /></td>
          <td><asp:TextBox ID="txtFolio" runat="server" /><asp:RequiredFieldValidator ID="rfvFolio" runat="server" ControlToValidate="txtFolio" Text="*" ErrorMessage="Folio" /></td></tr>
      <tr><td><asp:Label ID="lblControlNumber" runat="server" AssociatedControlID="txtControlNumber" /></td><td><asp:TextBox ID="txtControlNumber" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblCreationDate" runat="server" AssociatedControlID="txtCreationDate" /></td>
          <td><asp:TextBox ID="txtCreationDate" runat="server" /><asp:RequiredFieldValidator ID="rfvCreationDate" runat="server" ControlToValidate="txtCreationDate" Text="*" ErrorMessage="Creation date" /></td></tr>
      <tr><td><asp:Label ID="lblMovementDate" runat="server" AssociatedControlID="txtMovementDate" Text="<%$ Resources:SupplyTrack, MovementDate %>" /></td><td><asp:TextBox ID="txtMovementDate" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblOperationType" runat="server" AssociatedControlID="ddlOperationType" /></td><td><asp:DropDownList ID="ddlOperationType" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblTransferType" runat="server" AssociatedControlID="ddlTransferType" Text="<%$ Resources:SupplyTrack, TransferType %>" /></td><td><asp:DropDownList ID="ddlTransferType" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblMovementType" runat="server" AssociatedControlID="ddlMovementType" Text="<%$ Resources:SupplyTrack, MovementTypeNotice %>" /></td><td><asp:DropDownList ID="ddlMovementType" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblOriginLocation" runat="server" AssociatedControlID="ddlOriginLocation" /></td><td><asp:DropDownList ID="ddlOriginLocation" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblDestinationLocation" runat="server" AssociatedControlID="ddlDestinationLocation" /></td><td><asp:DropDownList ID="ddlDestinationLocation" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblPatente" runat="server" AssociatedControlID="ddlPatente" /></td><td><asp:DropDownList ID="ddlPatente" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPatente_SelectedIndexChanged" /></td></tr>
      <tr><td><asp:Label ID="lblCustoms" runat="server" AssociatedControlID="ddlCustoms" /></td><td><asp:DropDownList ID="ddlCustoms" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblNameElaborate" runat="server" AssociatedControlID="txtNameElaborate" Text="Prepared by" /></td><td><asp:TextBox ID="txtNameElaborate" runat="server" /></td></tr>
      <tr><td><asp:Label ID="lblCURP" runat="server" AssociatedControlID="txtCURP" /></td><td><asp:TextBox ID="txtCURP" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    <asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" CausesValidation="false" />
</asp:Content>
