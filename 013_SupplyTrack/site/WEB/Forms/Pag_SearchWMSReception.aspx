<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchWMSReception" %>
<%-- Pag_SearchWMSReception (module 17): the company's warehouse receptions (by number), each opening Pag_WMSReception. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Label ID="lblTitle" runat="server" /></h3>
    <asp:Label ID="lblNumber" runat="server" AssociatedControlID="txtReceptionNumber" />
    <asp:TextBox ID="txtReceptionNumber" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Button ID="btnNew" runat="server" OnClick="btnNew_Click" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:GridView ID="grdReceptions" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataKeyNames="IdReception" OnPageIndexChanging="grdReceptions_PageIndexChanging">
      <Columns>
        <asp:HyperLinkField DataTextField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" DataNavigateUrlFields="IdLocation,IdReception" DataNavigateUrlFormatString="Pag_WMSReception.aspx?idLocation={0}&idReception={1}" />
        <asp:BoundField DataField="LocationNumber" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" />
        <asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
        <asp:BoundField DataField="Login" HeaderText="<%$ Resources:SupplyTrack, User %>" />
      </Columns>
    </asp:GridView>
</asp:Content>
