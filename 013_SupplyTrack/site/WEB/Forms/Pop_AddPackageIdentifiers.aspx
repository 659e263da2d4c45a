<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPackageIdentifiers" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:HiddenField ID="hdnChangedIdentifiers" runat="server" />
    <obougrid:Grid ID="grdPackageIdentifiers" runat="server" />
    <obougrid:GridTemplate ID="tplNewNumber" runat="server" />
    <obougrid:GridTemplate ID="tplNumber" runat="server" />
    <obougrid:DetailGrid ID="dgrdLevel2" runat="server" />
    <obougrid:GridTemplate ID="tplNewNumber2" runat="server" />
    <obougrid:GridTemplate ID="tplNumber2" runat="server" />
    <obougrid:DetailGrid ID="dgrdLevel3" runat="server" />
    <obougrid:GridTemplate ID="tplNewNumber3" runat="server" />
    <obougrid:GridTemplate ID="tplNumber3" runat="server" />
    <obougrid:DetailGrid ID="dgrdLevel4" runat="server" />
    <obougrid:GridTemplate ID="tplNewNumber4" runat="server" />
    <obougrid:GridTemplate ID="tplNumber4" runat="server" />
    <obougrid:DetailGrid ID="dgrdLevel5" runat="server" />
    <obougrid:GridTemplate ID="tplNewNumber5" runat="server" />
    <obougrid:GridTemplate ID="tplNumber5" runat="server" />
    <asp:ObjectDataSource ID="odsRootIdentifiers" runat="server" OnObjectCreating="odsRootIdentifiers_ObjectCreating" OnSelecting="odsRootIdentifiers_Selecting" />
    <asp:ObjectDataSource ID="odsChildIdentifiers" runat="server" />
</asp:Content>
