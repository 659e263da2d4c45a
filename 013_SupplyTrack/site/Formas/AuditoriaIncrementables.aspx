<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.AuditoriaIncrementables" %>
<%-- AuditoriaIncrementables (module 05): the incrementables audit of a pedimento (popup of the Prepedimento page,
     ?IdPrepedimento=): insurance, freight, packing, other and total incrementables and their factor as the SAT holds them
     (M3) and as SupplyTrack computed them (ST), each accepted when they differ by 2 or less. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblSegurosM3" runat="server" />
    <asp:Label ID="lblSegurosST" runat="server" />
    <asp:Label ID="lblSegurosOK" runat="server" />
    <asp:Label ID="lblFletesM3" runat="server" />
    <asp:Label ID="lblFletesST" runat="server" />
    <asp:Label ID="lblFletesOK" runat="server" />
    <asp:Label ID="lblEmbalajesM3" runat="server" />
    <asp:Label ID="lblEmbalajesST" runat="server" />
    <asp:Label ID="lblEmbalajesOK" runat="server" />
    <asp:Label ID="lblOtrosIncM3" runat="server" />
    <asp:Label ID="lblOtrosIncST" runat="server" />
    <asp:Label ID="lblOtrosIncOK" runat="server" />
    <asp:Label ID="lblAuditoriaIncM3" runat="server" />
    <asp:Label ID="lblAuditoriaIncST" runat="server" />
    <asp:Label ID="lblAuditroriaIncOK" runat="server" />
    <asp:Label ID="lblTotalIncM3" runat="server" />
    <asp:Label ID="lblTotalIncST" runat="server" />
    <asp:Label ID="lblTotalIncOK" runat="server" />
    <asp:Label ID="lblFactorIncM3" runat="server" />
    <asp:Label ID="lblFactorIncST" runat="server" />
    <asp:Label ID="lblFactorIncOK" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" Display="Dynamic" />
</asp:Content>
