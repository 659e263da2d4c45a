<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_NotificacionRegla8va" %>
<%-- Pop_NotificacionRegla8va (module 18) --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblNotificationConfiguration" runat="server" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpForm" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblDateForNotification" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateForNotification %>" /> <asp:TextBox ID="txtDateForNotification" runat="server" />
    <dramcale:Calendar ID="CalendarFromDate" runat="server" />
    <ajax:MaskedEditExtender ID="mmeFromDate" runat="server" TargetControlID="txtDateForNotification" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFromDate" runat="server" ControlExtender="mmeFromDate" ControlToValidate="txtDateForNotification" Text="*" />
    <asp:RequiredFieldValidator ID="reqtxtDateForNotification" runat="server" ControlToValidate="txtDateForNotification" Text="*" />
    <asp:Label ID="lblQuantityForNotification" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityForNotification %>" /> <asp:TextBox ID="txtQuantityForNotification" runat="server" />
    <asp:RegularExpressionValidator ID="regtxtQuantityForNotification" runat="server" ControlToValidate="txtQuantityForNotification" Text="*" ValidationExpression="^\d+(\.\d+)?$" />
    <asp:Label ID="lblValueDollarsNotification" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DollarValueForNotification %>" /> <asp:TextBox ID="txtValueDollarsNotification" runat="server" />
    <asp:RegularExpressionValidator ID="RegtxtDollarValue" runat="server" ControlToValidate="txtValueDollarsNotification" Text="*" ValidationExpression="^\d+(\.\d+)?$" />
    <asp:Label ID="lblActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" />
    <asp:HiddenField ID="hdnIdFraccionAutorizada" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnApply" runat="server" Text="<%$ Resources:SupplyTrack, Apply %>" OnClick="btnApply_OnClick" />
    <script type="text/javascript">function WindowClose() { window.close(); }</script>
</asp:Content>
