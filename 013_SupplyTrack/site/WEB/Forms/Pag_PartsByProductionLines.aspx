<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PartsByProductionLines" %>
<%-- Pag_PartsByProductionLines (module 07): the parts made on each production line (ticked parts of the line picked). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblProductionLine" runat="server" />
    <asp:Label ID="lblparts" runat="server" />
    <asp:TextBox ID="txtProductionLine" runat="server" />
    <asp:TextBox ID="txtParts" runat="server" />
    <asp:Image ID="imgLoading" runat="server" />
    <asp:UpdatePanel ID="udpBoxes" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ListBox ID="lstProductionLine" runat="server" />
    <asp:CheckBoxList ID="chkParts" runat="server" />
    <asp:Label ID="lblCount" runat="server" />
    <asp:Button ID="btnDownloadLayout" runat="server" OnClick="btnDownloadLayout_OnClick" />
</asp:Content>
