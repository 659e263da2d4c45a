<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchCompaniesCorporate" %>
<%-- Pag_SearchCompaniesCorporate (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" />
    <asp:Label ID="lblCorporateNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CorporateNumber %>" /> <asp:TextBox ID="txtCorporateNumber" runat="server" />
    <asp:Label ID="lblNumberCompany" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberNameCompany %>" /> <asp:TextBox ID="txtNumberNameCompany" runat="server" />
    <asp:Label ID="lblCorporateName" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CorporateName %>" /> <asp:TextBox ID="txtCorporateName" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompanyName %>" /> <asp:TextBox ID="txtCompanyName" runat="server" />
    <asp:Label ID="lblActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_OnClick" />
    <asp:GridView ID="grdCorporateResult" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowCommand="grdCorporateResult_ItemCommand" OnPageIndexChanging="OnPageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CorporateNumber %>"><ItemTemplate><asp:LinkButton ID="lnkCorporate" runat="server" CommandName="ViewCorp" CommandArgument='<%# Eval("IdCorporate") %>' Text='<%# Eval("CorporateNumber") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="CorporateName" HeaderText="<%$ Resources:SupplyTrack, CorporateName %>" />
            <asp:CheckBoxField DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
