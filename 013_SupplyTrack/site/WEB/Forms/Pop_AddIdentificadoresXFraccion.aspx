<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddIdentificadoresXFraccion" %>
<%-- Pop_AddIdentificadoresXFraccion (module 20): the identifiers the fractions of a pedimento's partidas carry, to add to those partidas (?IdPrepedimento=) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <table id="tblGrdPartidas" runat="server"><tr><td></td></tr></table>
    <div id="lblTitle" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:UpdatePanel ID="upGrdIdentificadoresXFraccion" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="grdIdentifiersXFraccion" runat="server" AutoGenerateColumns="false" DataKeyNames="IdIdentificador" OnRowDataBound="grdIdentifiersXFraccion_RowDataBound">
        <Columns>
            <asp:TemplateField><HeaderTemplate><asp:CheckBox ID="grdChbAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="grdChbItem" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="ClaveIdentificador" HeaderText="<%$ Resources:SupplyTrack, ClaveIdentificador %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Fraction %>"><ItemTemplate><asp:HyperLink ID="Fraccion" runat="server" Text='<%# Eval("Fraccion") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Complement1 %>"><ItemTemplate><asp:TextBox ID="grdTxtComplemento1" runat="server" Text='<%# Eval("Complemento1") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Complement2 %>"><ItemTemplate><asp:TextBox ID="grdTxtComplemento2" runat="server" Text='<%# Eval("Complemento2") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, complement3 %>"><ItemTemplate><asp:TextBox ID="grdTxtComplemento3" runat="server" Text='<%# Eval("Complemento3") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
    <asp:HyperLink ID="Fraccion" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
</asp:Content>
