<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchLocations" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchCompanies: Pop_SearchLocations at the path Pag_SearchSCMInvoice opens it for a user of no company (the company's locations; the chosen row hands back its IdUbicacion) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdLocations" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdUbicacion" Visible="false" />
        <obougrid:Column DataField="NumeroEntidad" />
        <obougrid:Column DataField="RazonSocial" />
        <obougrid:Column DataField="TipoEntidad" />
        <obougrid:Column DataField="NumeroUbicacion" />
        <obougrid:Column DataField="Descripcion" />
        <obougrid:Column DataField="Domicilio" />
        <obougrid:Column DataField="Ciudad" />
        <obougrid:Column DataField="Estado" />
        <obougrid:Column DataField="Pais" />
        <obougrid:Column DataField="CP" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
