<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchBillOfLading" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdTransportDocuments" runat="server" />
</asp:Content>
