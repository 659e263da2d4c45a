<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="MiroTix.Forms.ConsultaPorParteFacturas" %>
<%-- ConsultaPorParteFacturas (module 10): invoices by part for a certificate of origin (opened from CertificadOrigen). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:DataGrid ID="grdParte" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="IdDetalleFactura" Visible="false" />
            <asp:BoundColumn DataField="Factura" HeaderText="<%$ Resources:SupplyTrack, Bill %>" />
            <asp:BoundColumn DataField="IdParte" Visible="false" />
            <asp:BoundColumn DataField="NumeroPartePlanta" />
            <asp:BoundColumn DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Cantidad" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:BoundColumn DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
            <asp:BoundColumn DataField="IdFraccion" Visible="false" />
            <asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
            <asp:TemplateColumn><ItemTemplate><asp:DropDownList ID="cboCriterioPreferencial" runat="server" DataSource='<%# dtCatalogo(0) %>' DataTextField="Nombre" DataValueField="IdCatalogoCOP" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:DropDownList ID="cboProductor" runat="server" DataSource='<%# dtCatalogo(1) %>' DataTextField="Nombre" DataValueField="IdCatalogoCOP" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:DropDownList ID="cboMetodoCalculo" runat="server" DataSource='<%# dtCatalogo(2) %>' DataTextField="Nombre" DataValueField="IdCatalogoCOP" OnSelectedIndexChanged="cboMetodoCalculo_SelectedIndexChanged" />
                <table id="tblPeriodo" runat="server"><tr><td><asp:TextBox ID="txtFechaInicial" runat="server" /><asp:RequiredFieldValidator ID="reqFechaInicial" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtFechaInicial" Enabled="false" /></td>
                <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" /><asp:RequiredFieldValidator ID="reqFechaFinal" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtFechaFinal" Enabled="false" /></td></tr></table></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginCountry %>" /> <asp:DropDownList ID="cboPaisOrigen" runat="server" DataSource='<%# dtCatalogo(3) %>' DataTextField="Nombre" DataValueField="IdCatalogoCOP" AutoPostBack="true" OnSelectedIndexChanged="cboPaisOrigen_SelectedIndexChanged" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:DropDownList ID="cboOtrasInstancias" runat="server" DataSource='<%# dtCatalogo(4) %>' DataTextField="Nombre" DataValueField="IdCatalogoCOP" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:DropDownList ID="cboProductores" runat="server" DataTextField="RazonSocial" DataValueField="IdEntidad" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OtherCountries %>" /> <asp:CheckBoxList ID="cblOtrosPaises" runat="server" DataTextField="Description" DataValueField="IdCountry" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TraceValue %>" /> <asp:TextBox ID="txtTraceValue" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="cmbCurrency" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Add %>" /> <asp:CheckBox ID="chkAgregar" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="IdImpoExpo" Visible="false" />
        </Columns>
    </asp:DataGrid>
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAgregar" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAgregar_Click" />
    <asp:Table ID="Table1" runat="server" />
</asp:Content>
