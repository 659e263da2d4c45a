<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/WEB/Masters/pop_MasterDefault.Master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchUsers" %>
<%-- Pop_SearchUsers (?controlClientId=..&SelectType=..&filterParam=.., from SupplyTrackSearchUsers): the users of a profile
     type, by name; picking one posts its login back to the opener's control --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <span id="lblTitulo" runat="server"></span>
    <asp:Label ID="lblMessages" runat="server" />
    <ogrid:Grid ID="grdUsers" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
        <Columns>
            <ogrid:Column DataField="Login" Visible="false" />
            <ogrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <ogrid:Column DataField="GroupName" HeaderText="<%$ Resources:SupplyTrack, GroupName %>" />
        </Columns>
    </ogrid:Grid>
</asp:Content>
