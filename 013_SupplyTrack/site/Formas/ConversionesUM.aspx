<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConversionesUM" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%-- ConversionesUM (module 07): unit of measure conversions (from, to, factor), general or of a part / a supplier's
     part; Apply keeps one, Search lists them. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td><td>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
        <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
        <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitOrigin %>" /> <asp:DropDownList ID="cboUnidadOrigen" runat="server" />
        <asp:CompareValidator ID="compUnidadOrigen" runat="server" ControlToValidate="cboUnidadOrigen" Operator="NotEqual" ValueToCompare="-1" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitDestiny %>" /> <asp:DropDownList ID="cboUnidadDestino" runat="server" />
        <asp:CompareValidator ID="compUnidadDestino" runat="server" ControlToValidate="cboUnidadDestino" Operator="NotEqual" ValueToCompare="-1" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Factor %>" /> <asp:TextBox ID="txtFactor" runat="server" />
        <asp:RequiredFieldValidator ID="reqFactor" runat="server" ControlToValidate="txtFactor" />
        <asp:CompareValidator ID="compFactor" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFactor" Operator="DataTypeCheck" Type="Double" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierPartNumber %>" /> <uc:SupplyTrackAutocompleteAdd ID="acNumParteProveedor" runat="server" WebServiceType="NumeroParteProveedor" />
        <input type="hidden" id="txtIdParteProveedor" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <uc:SupplyTrackAutocompleteAdd ID="acPart" runat="server" WebServiceType="Part" />
        <input type="hidden" id="txtIdParte" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
        <asp:CustomValidator ID="cust" runat="server" />
        <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
        <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
        <asp:Label ID="lblResultado" runat="server" />
        <table id="tblGrid" runat="server"><tr><td>
            <asp:DataGrid ID="grdConversionesUM" runat="server" AutoGenerateColumns="false" DataKeyField="IdConversion" OnSelectedIndexChanged="grdConversionesUM_SelectedIndexChanged">
                <Columns>
                    <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
                    <asp:BoundColumn Visible="false" DataField="IdUMOrigen" />
                    <asp:BoundColumn DataField="UMOrigen" />
                    <asp:BoundColumn Visible="false" DataField="IdUMDestino" />
                    <asp:BoundColumn DataField="UMDestino" />
                    <asp:BoundColumn DataField="Factor" />
                    <asp:BoundColumn Visible="false" DataField="IdParteProveedor" />
                    <asp:TemplateColumn><ItemTemplate>
                        <asp:Label ID="lblParte" runat="server" Text='<%# Eval("ParteProveedor") %>' />
                        <asp:Label ID="lblDescripcionParte" runat="server" Text='<%# Eval("Descripcion") %>' />
                    </ItemTemplate></asp:TemplateColumn>
                    <asp:BoundColumn Visible="false" DataField="Activo" />
                    <asp:BoundColumn Visible="false" DataField="Editable" />
                    <asp:BoundColumn DataField="Fecha" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
                    <asp:BoundColumn DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
                    <asp:BoundColumn Visible="false" DataField="IdParte" />
                    <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Active %>"><ItemTemplate><%# GetGlobalResourceObject("SupplyTrack", Convert.ToBoolean(Eval("Activo")) ? "Yes" : "No") %></ItemTemplate></asp:TemplateColumn>
                    <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Editable %>"><ItemTemplate><%# GetGlobalResourceObject("SupplyTrack", Convert.ToBoolean(Eval("Editable")) ? "Yes" : "No") %></ItemTemplate></asp:TemplateColumn>
                </Columns>
            </asp:DataGrid>
        </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    </td><td id="tdCeldaDer" runat="server"></td></tr></table>
    <asp:ValidationSummary ID="valError" runat="server" />
</asp:Content>
