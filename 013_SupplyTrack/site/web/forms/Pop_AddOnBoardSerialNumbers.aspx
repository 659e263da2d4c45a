<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddOnBoardSerialNumbers" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:HiddenField ID="idTransportDocument" runat="server" />
    <input type="button" id="btnClose" value="Close" runat="server" />
    <asp:Label ID="lblEquipmentNo" runat="server" />
    <asp:Label ID="lbl_EquipmentNo" runat="server" />
    <asp:Label ID="lblEquipment" runat="server" />
    <asp:Label ID="lbl_Equipment" runat="server" />
    <table id="BoardTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdBoard" runat="server" AutoGenerateColumns="false">
        <Columns><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /></Columns>
    </asp:GridView>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" Text="Apply" runat="server" />
</asp:Content>
