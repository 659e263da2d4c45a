<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchPatentXEntity" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_SearchPatentXEntity (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdPatents" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdPatent" />
        <obougrid:Column DataField="Number" />
        <obougrid:Column DataField="Name" />
        <obougrid:Column DataField="CountryName" />
      </Columns>
    </obougrid:Grid>
</asp:Content>
