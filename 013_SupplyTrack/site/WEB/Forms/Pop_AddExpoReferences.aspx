<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddExpoReferences" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddExpoReferences (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMsgError" runat="server" />
    <asp:TextBox ID="txtPedimentNumbers" runat="server" />
    <input type="button" id="btnAddPrepedimentNumbersToGrid" runat="server" />
    <obougrid:Grid ID="grdPedimentExpo" runat="server" />
</asp:Content>
