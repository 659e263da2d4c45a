<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_DocumentReports" %>
<%-- Pop_DocumentReports (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal ID="lblTitle" runat="server" />
    <obougrid:Grid ID="grdLinks" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, URL %>" DataField="URL" />
      </Columns>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="a1" runat="server" />
</asp:Content>
