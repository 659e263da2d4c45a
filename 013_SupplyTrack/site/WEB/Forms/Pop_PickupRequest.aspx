<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_PickupRequest" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackGeneratePickupRequest" Src="~/WEB/UserControls/SupplyTrackGeneratePickupRequest.ascx" %>
<%-- Pop_PickupRequest (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:SupplyTrackGeneratePickupRequest ID="SupplyTrackGeneratePickupRequest" runat="server" />
</asp:Content>
