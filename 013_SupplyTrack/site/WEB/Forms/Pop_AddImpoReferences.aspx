<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddImpoReferences" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddImpoReferences (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblMsgError" runat="server" />
    <asp:TextBox ID="txtPedimentNumbers" runat="server" />
    <input type="button" id="btnAddPrepedimentNumbersToGrid" runat="server" />
    <obougrid:Grid ID="grdPedimentImpo" runat="server" />
    <obougrid:GridTemplate ID="DateTemplate" runat="server" />
</asp:Content>
