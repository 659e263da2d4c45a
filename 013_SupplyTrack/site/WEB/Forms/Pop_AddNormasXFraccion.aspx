<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddNormasXFraccion" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pop_AddNormasXFraccion (module 20): the standards the fractions of a pedimento's partidas call for: a permit, or the exception identifier with the exception typed (?IdPrepedimento=) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <table id="tblGrdNormas" runat="server"><tr><td></td></tr></table>
    <div id="lblTitle" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:UpdatePanel ID="upGrdNormasXFraccion" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="grdNormasXFraccion" runat="server" AutoGenerateColumns="false" DataKeyNames="IdNormaXFraccion" OnRowDataBound="grdNormasXFraccion_RowDataBound">
        <Columns>
            <asp:TemplateField><HeaderTemplate><asp:CheckBox ID="grdChbAll" runat="server" /></HeaderTemplate><ItemTemplate><asp:CheckBox ID="grdChbItem" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Fraction %>"><ItemTemplate><asp:HyperLink ID="Fraccion" runat="server" Text='<%# Eval("Fraccion") %>' />
                <asp:HiddenField ID="IdPartida" runat="server" Value='<%# Eval("IdPartida") %>' />
                <asp:HiddenField ID="IdPermiso" runat="server" Value='<%# Eval("IdPermiso") %>' />
                <asp:HiddenField ID="IdIdentificador" runat="server" Value='<%# Eval("IdIdentificador") %>' />
                <asp:HiddenField ID="Complemento2" runat="server" Value='<%# Eval("Complemento2") %>' />
                <asp:HiddenField ID="Complemento3" runat="server" Value='<%# Eval("Complemento3") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PermissionNumber %>"><ItemTemplate><asp:Label ID="lblNumeroPermiso" runat="server" Text='<%# Eval("NumeroPermiso") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ClaveIdentificador %>"><ItemTemplate><asp:Label ID="lblClaveIdentificador" runat="server" Text='<%# Eval("ClaveIdentificador") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:TextBox ID="grdTxtExcepcion" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate></ProgressTemplate></asp:UpdateProgress>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <dramwind:Dialog ID="dlgAddPermiso" runat="server" />
    <asp:Label ID="lblFracionD" runat="server" />
    <asp:Label ID="lblFraccionV" runat="server" />
    <asp:Label ID="lblPermisoCode" runat="server" />
    <asp:DropDownList ID="ddlPermisoCode" runat="server" DataTextField="ClavePermiso" DataValueField="IdPermiso" />
    <asp:CompareValidator ID="cvPermisoCode" runat="server" ControlToValidate="ddlPermisoCode" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblNumeroPermiso" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PermissionNumber %>" /> <asp:TextBox ID="txtNumeroPermiso" runat="server" />
    <asp:Label ID="lblFirmaDescargo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DischargeSignature %>" /> <asp:TextBox ID="txtFirmaDescargo" runat="server" />
    <asp:Label ID="lblValorComercialDolares" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValueCommercialDollars %>" /> <asp:TextBox ID="txtValorComercialDolares" runat="server" />
    <asp:Label ID="lblCantidadUMTUMC" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityUMTUMC %>" /> <asp:TextBox ID="txtCantidadUMTUMC" runat="server" />
    <asp:Label ID="lblAddToConfig" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AddToConfiguration %>" /> <asp:CheckBox ID="chkAddToConfig" runat="server" />
    <asp:HiddenField ID="hdnFraccion" runat="server" />
    <asp:Button ID="btnAplyIE" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" Visible="false" />
    <input type="button" id="btnCancelIE" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    <dramwind:Dialog ID="dlgDesc" runat="server" />
</asp:Content>
