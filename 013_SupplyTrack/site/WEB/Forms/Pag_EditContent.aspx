<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_EditContent" %>
<%@ Register TagPrefix="dramedit" Namespace="DrameTec.Editor" Assembly="DrameTec" %>
<%-- Pag_EditContent (module 02): the contents the pages show (GeneralContent, e.g. the welcome page's, id 1) by id and
     language: search one, edit it in the editor and store it with the editor's submit button (new ones are added). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
    <asp:HiddenField ID="hdnItsNew" runat="server" />
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ContentNumber %>" /></td><td><asp:TextBox ID="txtContentId" runat="server" /> <asp:Label ID="lblContentId" runat="server" /></td></tr>
        <tr><td></td><td><asp:DropDownList ID="ddlCulture" runat="server">
            <asp:ListItem Value="es-MX" Text="<%$ Resources:SupplyTrack, Spanish %>" />
            <asp:ListItem Value="en-US" Text="<%$ Resources:SupplyTrack, English %>" />
        </asp:DropDownList> <asp:CheckBox ID="CheckBoxIsPrivate" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label1" Text="<%$ Resources:SupplyTrack, Title %>" runat="server" /></td><td><asp:TextBox ID="TextBoxTitle" runat="server" /></td></tr>
    </table>
    <asp:Label ID="LblEncrypted" runat="server" />
    <asp:Button ID="btnSearchContent" runat="server" Text="?" OnClick="btnSearchContent_Click" />
    <asp:Button ID="btnClearFields" runat="server" Text="X" OnClick="btnClearFields_Click" />
    <dramedit:Editor ID="editor" runat="server" OnClickSubmit="editor_ClickSubmit" />
    <asp:Label ID="lblMessages" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
