<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_UserSign" %>
<%-- Pag_UserSign: the signed-in user's sign image (up to 300x300, 50 KB; jpg, png, gif), its dates and whether it is authorized --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr><td><asp:Image ID="imgSign" runat="server" /><asp:Image ID="Image1" runat="server" Visible="false" /></td>
            <td><asp:Label ID="Label5" runat="server" /></td></tr>
        <tr><td><asp:Label ID="LastUp" runat="server" /></td><td><asp:Label ID="Label2" runat="server" /></td></tr>
        <tr><td><asp:CheckBox ID="CheckBox1" runat="server" Enabled="false" /></td><td><asp:Label ID="Label3" runat="server" /></td></tr>
        <tr><td colspan="2"><asp:Label ID="LblMessages" runat="server" /></td></tr>
        <tr><td><asp:FileUpload ID="FileUpload1" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="FileUpload1" /></td>
            <td><asp:Label ID="Label4" runat="server" Text="<%$ Resources:SupplyTrack, SignImageLimits %>" /></td></tr>
    </table>
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Label ID="lerror" runat="server" />
</asp:Content>
