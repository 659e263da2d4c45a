<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_LoadReleaseFromFile" %>
<%-- Pop_LoadReleaseFromFile (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table id="tableLoadLayout" runat="server"><tr><td></td></tr></table>
    Excel <asp:FileUpload ID="FileUploadExcel" runat="server" />
    <asp:RequiredFieldValidator ID="rfvFileUploadExcel" runat="server" ControlToValidate="FileUploadExcel" Text="*" />
    <asp:Button ID="BtnUploadFile" Text="Upload file" runat="server" OnClick="BtnUploadFile_Click" />
    <asp:Label ID="lblMessageFileExtension" runat="server" />
    <asp:LinkButton ID="lnkLayout" Text="<%$ Resources:SupplyTrack, Layout %>" runat="server" OnClick="lnkLayout_OnClick" CausesValidation="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Option %>" /> <asp:RadioButtonList ID="RadioButtonListOption" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Add %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Overwrite %>" /></asp:RadioButtonList>
    <asp:Label ID="lblErrors" runat="server" />
</asp:Content>
