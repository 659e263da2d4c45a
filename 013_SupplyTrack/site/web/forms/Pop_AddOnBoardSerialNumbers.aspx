<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddOnBoardSerialNumbers" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:HiddenField ID="idTransportDocument" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblEquipmentNo" runat="server" />
    <asp:Label ID="lbl_EquipmentNo" runat="server" />
    <asp:Label ID="lblEquipment" runat="server" />
    <asp:Label ID="lbl_Equipment" runat="server" />
    <table id="BoardTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdBoard" runat="server" AutoGenerateColumns="false">
        <Columns><asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" /><asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" /><asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" /><asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, PartModelDescription %>" /><asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" /><asp:BoundField DataField="CUM" HeaderText="<%$ Resources:SupplyTrack, CUM %>" />
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdSerialNumber" runat="server" AutoGenerateColumns="false" ShowHeader="false" DataSource='<%# Eval("LstRelPackageIdentifierSerialNumber") %>'><Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblSerialNumber" runat="server" Text='<%# Eval("IdSerialNumber") %>' style="display: none" /><asp:TextBox ID="txtSerialNumber" runat="server" Text='<%# Eval("SerialNumber") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplicar_Click" />
</asp:Content>
