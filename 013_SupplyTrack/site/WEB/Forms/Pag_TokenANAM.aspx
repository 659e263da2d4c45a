<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TokenANAM" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpTokenaANAMTitle" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UdpToken" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnIdFiel" runat="server" />
    <table id="tblNumbersAVC" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblFiel" runat="server" />
    <asp:DropDownList ID="ddlFIEL" runat="server" OnSelectedIndexChanged="ddlFIEL_OnSelectedIndexChanged" />
    <asp:Label ID="lblStatusToken" runat="server" />
    <asp:Label ID="lblStatusTokenInfo" runat="server" />
    <table id="tblDates" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblDateEmision" runat="server" />
    <asp:Label ID="lblDateEmisionInfo" runat="server" />
    <asp:Label ID="lblDateValidity" runat="server" />
    <asp:Label ID="lblDateValidityinfo" runat="server" />
    <asp:Label ID="lblToken" runat="server" />
    <asp:TextBox ID="txtToken" runat="server" />
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <asp:Button ID="btnGetToken" runat="server" />
    <dramwind:Dialog ID="dlgConfirmGetToken" runat="server" />
    <asp:Label ID="lblConfirmGetToken" runat="server" />
    <asp:Button ID="btnConfGetToken" runat="server" />
    <asp:Button ID="btnConfAcceptGetToken" runat="server" />
    <asp:Button ID="btnCancelGetToken" runat="server" />
</asp:Content>
