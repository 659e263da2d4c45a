<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_RFCConsultationSettings" %>
<%-- Pag_RFCConsultationSettings (module 25): the RFCs whose documents the company consults (the document manager's list),
     added, changed, found and deleted. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:UpdatePanel ID="udpDatos" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:HiddenField ID="hdnIdRFCConsult" runat="server" Value="-1" />
    <asp:Label ID="lblSearchRFCName" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RFCName %>" /> <asp:TextBox ID="txtRFCName" runat="server" />
    <asp:Label ID="lblSearchRFC" runat="server" />
    RFC <asp:TextBox ID="txtRFC" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnAplicarRFC" Text="<%$ Resources:SupplyTrack, ApplyRFC %>" runat="server" OnClick="btnApplyRFC_Click" />
    <asp:Button ID="btnSearchRFC" Text="<%$ Resources:SupplyTrack, SearchRFC %>" runat="server" OnClick="btnSearchRFC_Click" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpRFC" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="grdRFC" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyNames="IdRFCConsultXUser"
        OnPageIndexChanging="grdRFC_PageIndexChanging" OnRowCommand="grdRFC_RowCommand" OnRowDeleting="grdRFC_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RFC %>"><ItemTemplate><asp:LinkButton ID="lnkSelect" runat="server" CommandName="SelectSetting" CommandArgument='<%# Eval("IdRFCConsultXUser") %>' Text='<%# Eval("RFC") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:CheckBoxField DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:BoundField DataField="UserLogin" HeaderText="<%$ Resources:SupplyTrack, User %>" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
        </Columns>
    </asp:GridView>
    </ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnSearchRFC" EventName="Click" /></Triggers></asp:UpdatePanel>
</asp:Content>
