<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="MiroTix.Forms.CambiarPassword" %>
<%-- CambiarPassword: the signed-in user types his current password and the new one twice (right ModificarPassword, 22) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <table width="100%"><tr>
    <td id="tdCeldaIzq" runat="server" valign="top"></td>
    <td valign="top">
    <asp:UpdatePanel ID="updData" runat="server"><ContentTemplate>
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrentPassword %>" /> <asp:TextBox ID="txtPwdActual" runat="server" TextMode="Password" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NewPassword %>" /> <asp:TextBox ID="txtPwdNuevo" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="reqCampo" runat="server" ControlToValidate="txtPwdNuevo" Text="*" />
            <asp:CompareValidator ID="compPwdNuevo" runat="server" ControlToValidate="txtPwdNuevo" ControlToCompare="txtPwdActual" Operator="NotEqual" Text="*" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConfirmNewPassword %>" /> <asp:TextBox ID="txtRPwdNuevo" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="reqCampo2" runat="server" ControlToValidate="txtRPwdNuevo" Text="*" />
            <asp:CompareValidator ID="cmpValidator" runat="server" ControlToValidate="txtRPwdNuevo" ControlToCompare="txtPwdNuevo" Operator="Equal" Text="*" /></td></tr>
    </table>
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Label ID="lblMesage" runat="server" />
    <asp:CustomValidator ID="CustomValidator1" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    </td>
    <td id="tdCeldaDer" runat="server" valign="top"></td>
    </tr></table>
</asp:Content>
