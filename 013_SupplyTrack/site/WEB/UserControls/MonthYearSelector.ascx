<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.MonthYearSelector" %>
<%-- MonthYearSelector: a month (1-12) and a year. --%>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Month %>" /> <asp:DropDownList ID="ddlMonth" runat="server">
    <asp:ListItem Value="" Text="" />
    <asp:ListItem Value="1" Text="01" /><asp:ListItem Value="2" Text="02" /><asp:ListItem Value="3" Text="03" />
    <asp:ListItem Value="4" Text="04" /><asp:ListItem Value="5" Text="05" /><asp:ListItem Value="6" Text="06" />
    <asp:ListItem Value="7" Text="07" /><asp:ListItem Value="8" Text="08" /><asp:ListItem Value="9" Text="09" />
    <asp:ListItem Value="10" Text="10" /><asp:ListItem Value="11" Text="11" /><asp:ListItem Value="12" Text="12" />
</asp:DropDownList>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:TextBox ID="txtYear" runat="server" MaxLength="4" />
<asp:CustomValidator ID="validator" runat="server" ValidateEmptyText="true" Display="Dynamic" />
