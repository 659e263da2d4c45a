<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_HistoricHTS" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="h1T" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="ddlCountry" runat="server" />
    <asp:GridView ID="grdHTSHistoric" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
            <asp:BoundField DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundField DataField="DateIni" HeaderText="<%$ Resources:SupplyTrack, StartDate %>" />
            <asp:BoundField DataField="DateEnd" HeaderText="<%$ Resources:SupplyTrack, EndDate %>" />
            <asp:BoundField DataField="ChangedBy" HeaderText="<%$ Resources:SupplyTrack, ModifiedBy %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
