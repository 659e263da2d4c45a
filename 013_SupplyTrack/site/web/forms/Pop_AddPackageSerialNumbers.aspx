<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPackageSerialNumbers" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblEquipmentNo" runat="server" />
    <asp:Label ID="lbl_EquipmentNo" runat="server" />
    <asp:Label ID="lblEquipment" runat="server" />
    <asp:Label ID="lbl_Equipment" runat="server" />
    <table id="SerialNumberTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdSerialNumber" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="FullNumber" />
            <asp:TemplateField><ItemTemplate>
                <asp:TextBox ID="txtSerialNumber" runat="server" Text='<%# Eval("SerialNumber") %>' />
                <asp:Label ID="lblIdPackageIdentifier" runat="server" Text='<%# Eval("IdPackageIdentifier") %>' Visible="false" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
</asp:Content>
