<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.Restricciones" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%-- Restricciones (module 20): the restrictions of the company's parts' fractions (?IdPaisExpo=&NumeroParte=&Fraccion=, from PartesFraccion; ?Ventana=1&IdParte=: one part's) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdRestricciones" runat="server" AutoGenerateColumns="false" AllowSorting="true">
        <Columns>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Part %>" DataField="IdParte" />
            <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnImage" Text="<%$ Resources:SupplyTrack, Image %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="NumParte" HeaderText="<%$ Resources:SupplyTrack, Part %>" SortExpression="NumParte" />
            <asp:BoundColumn DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" SortExpression="DescParte" />
            <asp:BoundColumn DataField="UMP" HeaderText="<%$ Resources:SupplyTrack, UMP %>" SortExpression="UMP" />
            <asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" SortExpression="Fraccion" />
            <asp:BoundColumn DataField="DescripcionFraccion" HeaderText="<%$ Resources:SupplyTrack, FractionDescription %>" SortExpression="DescripcionFraccion" />
            <asp:BoundColumn DataField="UMT" HeaderText="<%$ Resources:SupplyTrack, UMT %>" SortExpression="UMT" />
            <asp:BoundColumn DataField="Certificados" SortExpression="Certificados" />
            <asp:BoundColumn DataField="Permisos" HeaderText="<%$ Resources:SupplyTrack, Permissions %>" SortExpression="Permisos" />
            <asp:BoundColumn DataField="Normas" SortExpression="Normas" />
            <asp:BoundColumn DataField="Cupos" SortExpression="Cupos" />
            <asp:BoundColumn DataField="Prohibiciones" SortExpression="Prohibiciones" />
            <asp:BoundColumn DataField="Autorizaciones" SortExpression="Autorizaciones" />
            <asp:BoundColumn DataField="Anexos" SortExpression="Anexos" />
            <asp:HyperLinkColumn DataNavigateUrlField="IdParte" DataNavigateUrlFormatString="Restricciones.aspx?Ventana=1&amp;IdParte={0}" Target="_blank" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblMensaje" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
