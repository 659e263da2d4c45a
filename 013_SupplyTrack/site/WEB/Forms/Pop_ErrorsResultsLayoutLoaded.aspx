<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ErrorsResultsLayoutLoaded" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table id="tableErrorsResultsReleaseEvents" runat="server"><tr><td></td></tr></table>
    <asp:HiddenField ID="idLoad" runat="server" />
    <asp:GridView ID="grdErrorsResultsReleaseEvents" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdErrorsResultsReleaseEvents_PageIndexChanging" OnRowDataBound="grdErrorsResultsReleaseEvents_RowDataBound" />
</asp:Content>
