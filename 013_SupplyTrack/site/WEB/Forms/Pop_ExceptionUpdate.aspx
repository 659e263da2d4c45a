<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ExceptionUpdate" %>
<%-- Pop_ExceptionUpdate (module 18): an exception by its GUID (?GUID=..., from Pop_ViewExceptions): its cause, causative and entity updated. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <iframe id="frUpdate" runat="server"></iframe>
</asp:Content>
