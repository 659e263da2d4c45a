<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.Imagenes" %>
<%-- Imagenes (module 22): documents, images and record keeping page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblSelectFile" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Image %>" /> <asp:FileUpload ID="FileUploadImage" runat="server" />
    <asp:RequiredFieldValidator ID="rfvFileUploadImage" runat="server" ControlToValidate="FileUploadImage" />
    <asp:Label ID="lblFormato" runat="server" />
    <asp:Label ID="lblDescripcion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:Label ID="lbMessageError" runat="server" />
    <asp:DataGrid ID="grdImagenes" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, ImageId %>" DataField="IdImagen" />
            <asp:TemplateColumn><ItemTemplate> <asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:HyperLinkColumn DataTextField="Archivo" HeaderText="<%$ Resources:SupplyTrack, File %>" DataNavigateUrlField="IdImagen" DataNavigateUrlFormatString="VisorImagenes.aspx?IdImagen={0}" Target="_blank" />
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:Button ID="btnGuardar" Text="<%$ Resources:SupplyTrack, Save %>" runat="server" OnClick="btnGuardar_Click" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnEliminar_Click" />
    <input type="hidden" id="txtRuta" runat="server" />
    <input type="hidden" id="txtDesplegar" runat="server" />
    <asp:CustomValidator ID="cusError" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <div id="divImagen" runat="server"></div>
</asp:Content>
