<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_LinkInvoiceImportExport" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pop_LinkInvoiceImportExport (module 10): links invoices to a pedimento (opened from Prepedimento). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udp" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdUnlinkedItems" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdDetallePrepedimento" runat="server" Text='<%# Eval("IdDetallePrepedimento") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="HTSCode" HeaderText="<%$ Resources:SupplyTrack, HTSCode %>" />
            <asp:BoundField DataField="FraccionPartida" HeaderText="<%$ Resources:SupplyTrack, ItemFraction %>" />
            <asp:BoundField DataField="DescripcionPartida" HeaderText="<%$ Resources:SupplyTrack, ItemDescription %>" />
            <asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, InvoiceItem %>" />
            <asp:TemplateField>
                <HeaderTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ItemNumber %>" /> <asp:DropDownList ID="ddlGrdHeaderSec" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlGrdHeaderSec_OnSelectedIndexChanged" /></HeaderTemplate>
                <ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ItemNumber %>" /> <asp:DropDownList ID="ddlGrdSec" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlGrdSec_OnSelectedIndexChanged" /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Sec" HeaderText="<%$ Resources:SupplyTrack, Secuencia %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Unlink %>"><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Unlink %>" /> <asp:CheckBox ID="chkUnLink" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Message %>"><ItemTemplate><asp:Label ID="lblMessage" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnAplicarLiga" Text="<%$ Resources:SupplyTrack, ApplyLink %>" runat="server" OnClick="btnAplicarLiga_Click" />
    <asp:Label ID="lblEror" runat="server" />
    <asp:Button ID="btnUnLink" Text="<%$ Resources:SupplyTrack, Unlink %>" runat="server" OnClick="btnUnLink_Click" />
    <asp:Label ID="lblModifiedWarning" runat="server" />
    <asp:HiddenField ID="hdnSelectedIdDetallePrepedimento" runat="server" />
    <asp:UpdatePanel ID="udpSelectDescriptions" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgSelectDescriptions" runat="server" />
    <asp:Label ID="Instruccion" runat="server" />
    <asp:Repeater ID="Repeater1" runat="server">
        <ItemTemplate>
            <asp:HiddenField ID="hdfIdPartida" runat="server" Value='<%# Eval("IdPartida") %>' />
            <asp:TextBox ID="hdfDescripcion" runat="server" />
            <asp:Repeater ID="Repeater2" runat="server" />
        </ItemTemplate>
    </asp:Repeater>
    <asp:Button ID="btnAplicarDiferentesDescripciones" Text="<%$ Resources:SupplyTrack, ApplyDifferentDescriptions %>" runat="server" OnClick="btnAplicarDiferentesDescripciones_OnClick" />
    <asp:Button ID="btnCancelarDiferentesDescripciones" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelarDiferentesDescripciones_OnClick" />
    <uc:ModalProgress ID="ModalProgress" runat="server" />
    <dramwind:Dialog ID="dlgAvailableItems" runat="server" />
    <asp:GridView ID="grdAvailableItemsToLink" runat="server" AutoGenerateColumns="false" OnRowCreated="grdAvailableItemsToLink_OnRowCreated">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdPartida" runat="server" Text='<%# Eval("IdPartida") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Sec" HeaderText="<%$ Resources:SupplyTrack, Secuencia %>" />
            <asp:BoundField DataField="FraccionPartida" HeaderText="<%$ Resources:SupplyTrack, ItemFraction %>" />
            <asp:BoundField DataField="DescripcionPartida" HeaderText="<%$ Resources:SupplyTrack, ItemDescription %>" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnLink" Text="<%$ Resources:SupplyTrack, Link %>" runat="server" OnClick="btnLink_Click" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClientClick="window.close(); return false;" />
</asp:Content>
