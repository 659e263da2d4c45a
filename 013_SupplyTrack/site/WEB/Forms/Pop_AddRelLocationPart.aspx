<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddRelLocationPart" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_AddRelLocationPart (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpRelLocationPart" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <asp:HiddenField ID="nPart" runat="server" />
    <asp:HiddenField ID="nModel" runat="server" />
    <asp:HiddenField ID="idSupplier" runat="server" />
    <asp:HiddenField ID="idCustomer" runat="server" />
    <asp:HiddenField ID="idLocation" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" onclick="window.close()" />
    <asp:Label ID="lblNumero" runat="server" />
    <asp:Label ID="lblRNum" runat="server" />
    <asp:Label ID="lblRazonSoc" runat="server" />
    <asp:Label ID="lblRRazonSoc" runat="server" />
    <asp:Label ID="lblNumUbicacion" runat="server" />
    <asp:TextBox ID="txtNumUbicacion" runat="server" />
    <asp:Button ID="btnValidateLocation" Text="<%$ Resources:SupplyTrack, ValidateLocation %>" runat="server" OnClick="btnValidateLocation_Click" />
    <input type="button" id="btnSearchDestinationLocation" value="<%$ Resources:SupplyTrack, SearchDestinationLocation %>" runat="server" onclick="OpenWindowSearchDestinationLocation()" />
    <asp:Label ID="lblTipo" runat="server" />
    <asp:Label ID="lblRTipo" runat="server" />
    <asp:Label ID="lblDomicilio" runat="server" />
    <asp:Label ID="lblRDomicilio" runat="server" />
    <asp:Label ID="lblCiudad" runat="server" />
    <asp:Label ID="lblRCiudad" runat="server" />
    <asp:Label ID="lblEstado" runat="server" />
    <asp:Label ID="lblREstado" runat="server" />
    <asp:Label ID="lblPais" runat="server" />
    <asp:Label ID="lblRPais" runat="server" />
    <asp:HiddenField ID="hdnDestinationId" runat="server" />
    <asp:HiddenField ID="hdnDestinationLocationNumber" runat="server" />
    <asp:HiddenField ID="hdnDestinationLocationId" runat="server" />
    <asp:RadioButton ID="rdbParte" runat="server" GroupName="rdbParteModelo" AutoPostBack="true" OnCheckedChanged="rdbParte_CheckedChanged" />
    <asp:RadioButton ID="rdbModelo" runat="server" GroupName="rdbParteModelo" AutoPostBack="true" OnCheckedChanged="rdbModelo_CheckedChanged" />
    <asp:TextBox ID="txtNumParteModelo" runat="server" />
    <asp:Button ID="btnValidatePartClient" Text="<%$ Resources:SupplyTrack, ValidatePartOnClient %>" runat="server" OnClick="btnValidatePartClient_Click" />
    <input type="button" id="btnSearchPart" value="<%$ Resources:SupplyTrack, SearchPart %>" runat="server" onclick="OpenWindowSearchPart()" />
    <input type="button" id="btnSearchModel" value="<%$ Resources:SupplyTrack, SearchModel %>" runat="server" onclick="OpenWindowSearchModel()" />
    <asp:Button ID="btnValidatePartServer" Text="<%$ Resources:SupplyTrack, ValidatePartOnServer %>" runat="server" OnClick="btnValidatePartServer_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblTitle1" runat="server" />
    <asp:Panel ID="pnlGrdProvsParte" runat="server" />
    <asp:GridView ID="grdPartsSupplier" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="NumberPart" HeaderText="<%$ Resources:SupplyTrack, NumberPart %>" />
            <asp:BoundField DataField="DescriptionPart" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" />
            <asp:BoundField DataField="NumberSupplier" HeaderText="<%$ Resources:SupplyTrack, SupplierNumber %>" />
            <asp:BoundField DataField="Supplier" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
            <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtFrequencyParts" runat="server" /><asp:Label ID="idPart" runat="server" Visible="false" Text='<%# Eval("IdPart") %>' /><asp:Label ID="idSupplier" runat="server" Visible="false" Text='<%# Eval("IdSupplier") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Panel ID="pnlGrdClientsModelo" runat="server" />
    <asp:GridView ID="grdModelCustomer" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="NumberModel" HeaderText="<%$ Resources:SupplyTrack, ModelNumber %>" />
            <asp:BoundField DataField="DescriptionModel" HeaderText="<%$ Resources:SupplyTrack, ModelDescription %>" />
            <asp:BoundField DataField="NumberCustomer" HeaderText="<%$ Resources:SupplyTrack, CustomerNumber %>" />
            <asp:BoundField DataField="Customer" HeaderText="<%$ Resources:SupplyTrack, Customer %>" />
            <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtFrequencyModels" runat="server" /><asp:Label ID="idModel" runat="server" /><asp:Label ID="idCustomer" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Label ID="lblTitle2" runat="server" />
    <asp:Panel ID="pnlGridParteUbicacion" runat="server" />
    <asp:GridView ID="grdPartLocation" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="NumberLocation" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" />
            <asp:BoundField DataField="NumberPart" HeaderText="<%$ Resources:SupplyTrack, NumberPart %>" />
            <asp:BoundField DataField="DescriptionPart" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" />
            <asp:BoundField DataField="NumberSupplier" HeaderText="<%$ Resources:SupplyTrack, SupplierNumber %>" />
            <asp:BoundField DataField="Supplier" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
            <asp:BoundField DataField="Frequency" />
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkDeletePart" runat="server" /><asp:Label ID="idPartLocation" runat="server" Visible="false" Text='<%# Eval("IdPart") %>' /><asp:Label ID="idSupplierLocation" runat="server" Visible="false" Text='<%# Eval("IdSupplier") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Panel ID="pnlGridModeloUbicacion" runat="server" />
    <asp:GridView ID="grdModelLocation" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="NumberLocation" HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>" />
            <asp:BoundField DataField="NumberModel" HeaderText="<%$ Resources:SupplyTrack, ModelNumber %>" />
            <asp:BoundField DataField="DescriptionModel" HeaderText="<%$ Resources:SupplyTrack, ModelDescription %>" />
            <asp:BoundField DataField="NumberCustomer" HeaderText="<%$ Resources:SupplyTrack, CustomerNumber %>" />
            <asp:BoundField DataField="Customer" HeaderText="<%$ Resources:SupplyTrack, Customer %>" />
            <asp:BoundField DataField="Frequency" />
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkDeleteModel" runat="server" /><asp:Label ID="idModelLocation" runat="server" Visible="false" Text='<%# Eval("IdModel") %>' /><asp:Label ID="idCustomerLocation" runat="server" Visible="false" Text='<%# Eval("IdCustomer") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnEliminar" runat="server" OnClick="btnEliminar_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
