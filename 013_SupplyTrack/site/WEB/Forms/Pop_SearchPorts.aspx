<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Pop_SearchPorts" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchPorts (module 21): the ports it finds by name; the chosen row hands back its IdPort. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdPorts" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdPort" Visible="false" />
        <obougrid:Column DataField="LOCODE" />
        <obougrid:Column DataField="Name" />
        <obougrid:Column DataField="City" />
        <obougrid:Column DataField="State" />
        <obougrid:Column DataField="Country" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
