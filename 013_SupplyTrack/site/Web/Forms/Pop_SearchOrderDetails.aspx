<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Pop_SearchOrderDetails" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchOrderDetails (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdOrderDetails" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdPartesXOrdenCompra" />
        <obougrid:Column DataField="Item" />
        <obougrid:Column DataField="NumeroParte" />
        <obougrid:Column DataField="Descripcion" />
        <obougrid:Column DataField="CantidadUMC" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
