<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.PerfilAduaneroEntidad" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- PerfilAduaneroEntidad (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Label ID="lblEntidad" runat="server" />
    <asp:Label ID="lblPaisEntidad" runat="server" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsProfile %>" /> <asp:DropDownList ID="cboPerfilAduanero" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboPerfilAduanero_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Authorization %>" /> <asp:TextBox ID="txtAutorizacion" runat="server" />
    <asp:RequiredFieldValidator ID="reqAutorizacion" runat="server" ControlToValidate="txtAutorizacion" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizationDate %>" /> <asp:TextBox ID="txtFechaAutorizacion" runat="server" />
    <dramcale:Calendar ID="cldAuthorizationDate" runat="server" DatePickerMode="true" TextBoxId="txtFechaAutorizacion" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeAuthorizationDate" runat="server" TargetControlID="txtFechaAutorizacion" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="reqFechaAutorizacion" runat="server" ControlToValidate="txtFechaAutorizacion" />
    <ajax:MaskedEditValidator ID="mevAuthorizationDate" runat="server" ControlToValidate="txtFechaAutorizacion" ControlExtender="meeAuthorizationDate" />
    <table><tr id="trSector" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Sector %>" /> <asp:DropDownList ID="cboSector" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnEliminar_Click" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="updData" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="updSector" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="updGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:DataGrid ID="grdPerfilesAduaneros" runat="server" OnSelectedIndexChanged="grdPerfilesAduaneros_SelectedIndexChanged" AutoGenerateColumns="false" DataKeyField="IdPerfilXEntidad" AllowSorting="true">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdPerfil" Visible="false" />
            <asp:BoundColumn DataField="Perfil" HeaderText="<%$ Resources:SupplyTrack, Profile %>" SortExpression="Perfil" />
            <asp:BoundColumn DataField="Autorizacion" />
            <asp:BoundColumn DataField="FechaAutorizacion" DataFormatString="{0:d}" />
            <asp:BoundColumn DataField="IdSector" Visible="false" />
            <asp:BoundColumn DataField="Sector" />
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <table id="tblProfiles" runat="server"><tr><td></td></tr></table>
    <asp:CompareValidator ID="compPerfilAduanero" runat="server" ControlToValidate="cboPerfilAduanero" Operator="DataTypeCheck" Type="String" />
</asp:Content>
