<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddImage" %>
<%-- Pop_AddImage (module 22): documents, images and record keeping page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnIdRecord" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnNew" value="<%$ Resources:SupplyTrack, New %>" runat="server" onserverclick="btnNew_Click" />
    <table><tr id="trLoad" runat="server"><td></td></tr></table>
    <div id="divEditPopUp" runat="server"></div>
    <asp:Label ID="lblFileUploadImage" runat="server" />
    <asp:FileUpload ID="FileUploadImage" runat="server" />
    <asp:Label ID="lblFormato" runat="server" />
    <asp:Label ID="lblDescription" runat="server" />
    <asp:TextBox ID="txtDescription" runat="server" />
    <asp:Button ID="btnCargar" Text="<%$ Resources:SupplyTrack, Cargar %>" runat="server" OnClick="btnCargar_Click" />
    <input type="button" id="btnCancel" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" onserverclick="btnCancel_Click" />
    <asp:Label ID="lbMessageError" runat="server" />
    <asp:HiddenField ID="hdnIdDocument" runat="server" />
    <asp:HiddenField ID="hdnIdDocumentType" runat="server" />
    <asp:HiddenField ID="hdnMessageRejectedFiles" runat="server" />
    <asp:HiddenField ID="hdnLstIdImages" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:GridView ID="grdImage" runat="server" AutoGenerateColumns="false" DataKeyNames="IdCatalog">
        <Columns>
            <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lnkArchivo" runat="server" Text='<%# Eval("Archivo") %>' CommandArgument='<%# Eval("IdCatalog") %>' OnClick="DescargarDocumento_Click" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbDelete" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
</asp:Content>
