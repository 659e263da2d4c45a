<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_Exceptions" %>
<%-- Pop_Exceptions (module 18): the cause of an exception (?IdException=N): its name, the cause picked (the active causes,
     CausaDAL.SelectCausaAll) saved by Apply. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblExceptionName" runat="server" />
    <asp:Label ID="lblMessageCause" runat="server" />
    <asp:DropDownList ID="ddlCauses" runat="server" DataSourceID="odsCauses" DataTextField="Description" DataValueField="IdCausa" />
    <asp:ObjectDataSource ID="odsCauses" runat="server" TypeName="SupplyTrack.DAL.CausaDAL" SelectMethod="SelectCausaAll" />
    <asp:Button ID="btnApply" runat="server" Text="<%$ Resources:SupplyTrack, Apply %>" OnClick="btnApply_Click" />
</asp:Content>
