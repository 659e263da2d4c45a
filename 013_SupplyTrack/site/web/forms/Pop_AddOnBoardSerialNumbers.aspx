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
        <Columns><asp:BoundField DataField="Number" /><asp:BoundField DataField="InvoiceNumber" /><asp:BoundField DataField="Item" /><asp:BoundField DataField="PartModelNumber" /><asp:BoundField DataField="PartModelDescription" /><asp:BoundField DataField="Quantity" /><asp:BoundField DataField="CUM" />
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdSerialNumber" runat="server" AutoGenerateColumns="false" ShowHeader="false" DataSource='<%# Eval("LstRelPackageIdentifierSerialNumber") %>'><Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblSerialNumber" runat="server" Text='<%# Eval("IdSerialNumber") %>' style="display: none" /><asp:TextBox ID="txtSerialNumber" runat="server" Text='<%# Eval("SerialNumber") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplicar_Click" />
</asp:Content>
