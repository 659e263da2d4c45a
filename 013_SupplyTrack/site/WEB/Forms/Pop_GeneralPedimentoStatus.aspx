<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_GeneralPedimentoStatus" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:HiddenField ID="hdnIdStatus" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Image ID="imgGeneralStatus" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Label ID="lblPatente" runat="server" />
    <asp:Label ID="lblPedimento" runat="server" />
    <asp:Label ID="lblSeccionAduanera" runat="server" />
    <asp:GridView ID="grdStatusPedimentos" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdStatusPedimentos_PageIndexChanging"><Columns><asp:ImageField DataImageUrlField="StatusImageURL" HeaderText="<%$ Resources:SupplyTrack, Status %>" /><asp:BoundField DataField="DisplayText" HeaderText="<%$ Resources:SupplyTrack, Description %>" /></Columns></asp:GridView>
</asp:Content>
