<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_HistoricHTS" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="h1T" runat="server"></div>
    <input type="button" id="btnClose" value="Close" runat="server" />
    Country <asp:DropDownList ID="ddlCountry" runat="server" />
    <asp:GridView ID="grdHTSHistoric" runat="server" AutoGenerateColumns="true" />
</asp:Content>
