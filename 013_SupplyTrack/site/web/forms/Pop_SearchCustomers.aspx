<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchCustomers" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchCustomers: the company's rows of its kind (filtered by the number typed in the opener); the chosen row hands back its IdUbicacion. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdResults" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <obougrid:Column DataField="IdUbicacion" Visible="false" />
        <obougrid:Column DataField="NumeroEntidad" />
        <obougrid:Column DataField="RazonSocial" />
        <obougrid:Column DataField="NumeroUbicacion" />
        <obougrid:Column DataField="Descripcion" />
        <obougrid:Column DataField="Domicilio" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
