<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ContributionsByPedimentoKey" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_ContributionsByPedimentoKey (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:ModalProgress ID="ModalProgress2" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Label ID="lblPedimentoCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClavePedimento %>" /> <asp:DropDownList ID="ddlPedimentosCodes" runat="server" AutoPostBack="true" DataTextField="Value" DataValueField="ID" OnSelectedIndexChanged="ddlPedimentosCodes_SelectedIndexChanged" />
    <asp:Label ID="lblContributions" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Contribuciones %>" /> <asp:CheckBoxList ID="chkLstContributions" runat="server" DataTextField="Value" DataValueField="ID" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
</asp:Content>
