<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddServiceBL" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Panel ID="pnlGridView" runat="server" />
    <asp:GridView ID="grdQuote" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdQuote_RowDataBound">
      <Columns>
        <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtItem" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quote %>" /> <asp:DropDownList ID="ddlQuote" runat="server" DataTextField="Name" DataValueField="IdCatalog" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Service %>" /> <asp:DropDownList ID="ddlService" runat="server" DataTextField="Service" DataValueField="IdService" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transport %>" /> <asp:DropDownList ID="ddlTransport" runat="server" DataTextField="Name" DataValueField="IdCatalog" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShippingLine %>" /> <asp:DropDownList ID="ddlLineNavy" runat="server" DataTextField="Nombre" DataValueField="IdCarrier3" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransitTime %>" /> <asp:TextBox ID="TransitTime" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipment %>" /> <asp:DropDownList ID="ddlEquipment" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Charge %>" /> <asp:DropDownList ID="ddlCharge" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitOfMeasure %>" /> <asp:DropDownList ID="ddlMeasurament" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cost %>" /> <asp:TextBox ID="txtCost" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantity" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CostType %>" /> <asp:DropDownList ID="ddlTypeCost" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="ddlCurrency" runat="server" DataTextField="Name" DataValueField="IdCatalog" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
</asp:Content>
