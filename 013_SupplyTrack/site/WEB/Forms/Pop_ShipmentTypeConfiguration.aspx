<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ShipmentTypeConfiguration" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager2" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <input type="text" id="btnClose" runat="server" />
    <asp:Label ID="lblLocationNumber" runat="server" />
    <asp:Label ID="lblDLocationNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentType %>" /> <asp:CheckBoxList ID="chlShipmentType" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_OnClick" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
