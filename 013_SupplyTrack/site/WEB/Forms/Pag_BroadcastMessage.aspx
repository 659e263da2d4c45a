<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_BroadcastMessage" %>
<%@ Register TagPrefix="dted" Namespace="DrameTec.Editor" Assembly="DrameTec" %>
<%@ Register TagPrefix="dtwin" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_BroadcastMessage: a message written in the editor is mailed to the company's users (or every company's) and
     to the e-mails typed, and kept in ST_BroadcastMessage --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <span id="lblTitle" runat="server"></span>
    <asp:UpdatePanel ID="upd" runat="server"><ContentTemplate>
        <asp:Label ID="lblChkForAllCompanies" runat="server" AssociatedControlID="chkForAllCompanies" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ForAllCompanies %>" /> <asp:CheckBox ID="chkForAllCompanies" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AdditionalEmails %>" /> <asp:TextBox ID="txtAdditionalEMails" runat="server" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtAdditionalEMails"
            ValidationExpression="^\s*([\w.+-]+@[\w.-]+)(\s*[,;]\s*[\w.+-]+@[\w.-]+)*\s*$" Text="*" />
        <asp:Label ID="lblError" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <dted:Editor ID="editor" runat="server" />
    <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="editor_ClickSubmit" />
    <dtwin:Dialog ID="dlgSendMail" runat="server" VisibleOnLoad="false">
        <div id="divMessageSendMail" runat="server"></div>
    </dtwin:Dialog>
</asp:Content>
