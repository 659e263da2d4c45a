<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Pop_SearchReleases" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchReleases (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdReleases" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdRelease" />
        <obougrid:Column DataField="Number" />
        <obougrid:Column DataField="Date" />
        <obougrid:Column DataField="PartModelNumber" />
        <obougrid:Column DataField="OrderNumber" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
