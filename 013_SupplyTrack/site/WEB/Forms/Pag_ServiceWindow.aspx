<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ServiceWindow" %>
<%-- Pag_ServiceWindow (module 18): the service window: the notification sent to the actors. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="upd" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="TextBox1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txbStartDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txbEndDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AdditionalEmails %>" /> <asp:TextBox ID="txbAdditionalEMails" runat="server" />
    <asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txbEndDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:DropDownList ID="ddlStatus" runat="server" />
    <asp:CompareValidator ID="cvStatus" runat="server" ControlToValidate="ddlStatus" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Default %>" /> <asp:CheckBox ID="chkDefault" runat="server" />
    <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnSendNotification_Click" />
    <asp:Label ID="lblError" runat="server" />
</asp:Content>
