<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_CompanyFiel" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_CompanyFiel (module 25): the SAT e.firmas (FIEL) a company uses, found by code and RFC (query string IdEntidad). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="upFieles" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblClave" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Clave %>" /> <asp:TextBox ID="txtClave" runat="server" />
    <asp:Label ID="lblRFC" runat="server" />
    RFC <asp:TextBox ID="txtRFC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chbActivo" runat="server" Checked="true" />
    <asp:Label ID="lblActivo" runat="server" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <asp:GridView ID="gvFieles" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="gvFieles_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="Code" HeaderText="<%$ Resources:SupplyTrack, Code %>" />
            <asp:BoundField DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
            <asp:BoundField DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:CheckBoxField DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
        </Columns>
    </asp:GridView>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
