<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchPickupRequest" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchPickupRequest (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdPickupRequest" runat="server" AutoGenerateColumns="false">
        <Columns>
            <obougrid:Column DataField="IdPickupRequest" />
            <obougrid:Column DataField="Carrier" />
            <obougrid:Column DataField="Supplier" />
        </Columns>
    </obougrid:Grid>
</asp:Content>
