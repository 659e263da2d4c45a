<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_Notifications" %>
<%-- Pop_Notifications (module 18): the notifications of an event (?IdEvent=N, from Pag_NotificationConfiguration) or of a milestone (?IdMilestoneConfig=N): one tab each, saved by the page method SaveNotifications. --%>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:Label ID="lblDocument" runat="server" />
    <asp:Label ID="lblEvent" runat="server" />
    <asp:HiddenField ID="hfMilestoneConfig" runat="server" />
    <asp:HiddenField ID="hfCountNotificationsTabAdded" runat="server" />
    <asp:HiddenField ID="hfNotificationsToDelete" runat="server" />
    <asp:HiddenField ID="hfNotificationContentToDelete" runat="server" />
    <asp:Button ID="btnReload" runat="server" />
    <table><tr id="trMsgeError" runat="server"><td></td></tr></table>
    <asp:Label ID="lblError" runat="server" />
    <div id="dvMainTabs" runat="server"><ul id="ulNotifications" runat="server"></ul></div>
    <asp:Label ID="lblEmptyNotifications" runat="server" />
    <asp:Button ID="btnApply" runat="server" />
    <asp:Button ID="btnAddAndClose" runat="server" />
    <asp:Button ID="btnCancel" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
