<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_HTSSummary" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pop_HTSSummary (module 07): the current HTS code of each country of a material (IdPart) or a material group
     (IdGroup); the tick blocks a country's code. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="SM1" runat="server" />
    <asp:UpdatePanel ID="udpMain" runat="server"><ContentTemplate>
        <h1 id="h1Title" runat="server"></h1>
        <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" onclick="window.close();" />
        <asp:GridView ID="grdHTSSummary" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdHTSSummary_PageIndexChanging">
            <Columns>
                <asp:BoundField DataField="Country" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
                <asp:BoundField DataField="HTS" HeaderText="<%$ Resources:SupplyTrack, HTSCode %>" />
                <asp:BoundField DataField="HTSDescription" HeaderText="<%$ Resources:SupplyTrack, HTSDescription %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Blocked %>"><ItemTemplate><asp:CheckBox ID="chkBlocked" runat="server" Checked='<%# Eval("Blocked") %>' AutoPostBack="true" OnCheckedChanged="chkBlocked_OnCheckedChanged" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdFraccion" runat="server" Text='<%# Eval("IdHTSCode") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdCountry" runat="server" Text='<%# Eval("IdCountry") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
