<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.TransferGaldaRioFile" %>
<%-- TransferGaldaRioFile (module 24): the pedimentos transferred to the customs agency (ST_SelectTransferGaldaRioFile)
     found by pedimento, transaction, patent, customs, status, sent or not and send dates, through the report frame. --%>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:Label ID="lblPedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <asp:TextBox ID="txtPedimetno" runat="server" />
    <asp:Label ID="lblIDTransaccion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransactionID %>" /> <asp:TextBox ID="txtIDTransaccion" runat="server" />
    <asp:Label ID="lblPatente" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:TextBox ID="txtPatente" runat="server" />
    <asp:Label ID="lblAduana" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Aduana %>" /> <asp:TextBox ID="txtAduana" runat="server" />
    <asp:Label ID="lblEstado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, State %>" /> <asp:TextBox ID="txtEstado" runat="server" />
    <asp:Label ID="lblEnviado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Sent %>" /> <asp:DropDownList ID="ddlEnviado" runat="server" />
    <asp:Label ID="lblFechaEnvio" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SendingDate %>" /> <uc:DateTimePicker ID="dpFechaEnvio" runat="server" />
    <asp:Label ID="lblFechaEnvioF" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <uc:DateTimePicker ID="dpFechaEnvioF" runat="server" />
</asp:Content>
