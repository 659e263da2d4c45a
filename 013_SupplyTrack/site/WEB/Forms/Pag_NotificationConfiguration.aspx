<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_NotificationConfiguration" %>
<%-- Pag_NotificationConfiguration (module 18): the business events (id, has notifications, event, document type); each
     row's button opens Pop_Notifications?IdEvent=N, where the event's notifications are configured. --%>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <obougrid:Grid ID="obgrdEvents" runat="server" AutoGenerateColumns="false" OnRowDataBound="obgrdEvents_DataBound">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdBusinessEvent" />
        <obougrid:Column Visible="false" HeaderText="<%$ Resources:SupplyTrack, HasNotification %>" DataField="HasNotification" />
        <obougrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="DocumentType" HeaderText="<%$ Resources:SupplyTrack, DocumentType %>" />
        <obougrid:Column DataField="IdBusinessEvent" HeaderText="<%$ Resources:SupplyTrack, Notification %>"><TemplateSettings TemplateId="Notification" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="Notification" runat="server"><Template><asp:Button ID="btnNotification" Text="<%$ Resources:SupplyTrack, Notification %>" runat="server" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
</asp:Content>
