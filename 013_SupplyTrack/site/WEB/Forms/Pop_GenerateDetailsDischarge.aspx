<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_GenerateDetailsDischarge" %>
<%-- Pop_GenerateDetailsDischarge (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnIdStatus" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="PedimentoOriginal" runat="server" />
    <asp:Label ID="lblPedimentoOriginal" runat="server" />
    <asp:Label ID="FraccionOriginal" runat="server" />
    <asp:Label ID="lblFraccionOriginal" runat="server" />
    <asp:Label ID="CantidadDescargada" runat="server" />
    <asp:Label ID="lblCantidadDescargada" runat="server" />
    <asp:Label ID="CantidadSeleccionada" runat="server" />
    <asp:Label ID="lblCantidadSeleccionada" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Label ID="lblDetalles" runat="server" />
    <table id="tblDescargosInfo" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="upDetails" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <%-- the original pedimento's items (cells as the code reads them: 3 fraction, 4 quantity in the part's unit, 6 commercial
         quantity and 7 its unit, 8 tariff quantity and 9 its unit, 10 country, 11 rate, 12 chosen, 13-14 item and part, 16 the
         rate's identifier, 17 the rate) --%>
    <asp:DataGrid ID="tblDetalles" runat="server" AutoGenerateColumns="false" OnItemDataBound="tblDetalles_ItemDataBound">
        <Columns>
            <asp:BoundColumn DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, Bill %>" />
            <asp:BoundColumn DataField="NumeroParte" HeaderText="<%$ Resources:SupplyTrack, Part %>" />
            <asp:BoundColumn DataField="Partida" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Fraction %>"><ItemTemplate><asp:TextBox ID="txtFraccion" runat="server" Text='<%# Eval("NumeroFraccionReal") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, QuantityUMP %>"><ItemTemplate><asp:TextBox ID="txtCantidadUMP" runat="server" Text='<%# Eval("CantidadUMP") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="UMP" HeaderText="UMP" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, QuantityUMC %>"><ItemTemplate><asp:TextBox ID="txtCantidadUMC" runat="server" Text='<%# Eval("CantidadUMC") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="UMC"><ItemTemplate><asp:DropDownList ID="cmbUMCPredimento" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="(---)" /></asp:DropDownList></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, QtyUMT %>"><ItemTemplate><asp:TextBox ID="CantidadUMT" runat="server" Text='<%# Eval("CantidadUMT") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="UMT"><ItemTemplate><asp:DropDownList ID="cmbUMTPredimento" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="(---)" /></asp:DropDownList></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, OriginCountry %>"><ItemTemplate><asp:DropDownList ID="cmbPaises" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="(---)" /></asp:DropDownList></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, TaxRate %>"><ItemTemplate>
                <input type="radio" id="radIGI_IGE" name="Tasa" runat="server" />IGI/IGE <input type="text" id="txtIGI" runat="server" size="4" />
                <input type="radio" id="radAL" name="Tasa" runat="server" />AL <input type="text" id="txtAL" runat="server" size="4" />
                <input type="radio" id="radTL" name="Tasa" runat="server" />TL <input type="text" id="txtTL" runat="server" size="4" />
                <input type="radio" id="radPS" name="Tasa" runat="server" />PS <input type="text" id="txtPS" runat="server" size="4" />
                <asp:DropDownList ID="cmbSectores" runat="server"><asp:ListItem Value="-1" Text="(---)" /></asp:DropDownList>
            </ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Select %>"><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:HiddenField ID="idDetallePrepedimento" runat="server" Value='<%# Eval("IdDetallePedimento") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:HiddenField ID="idParte" runat="server" Value='<%# Eval("IdParte") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="UMC" HeaderText="UMC" />
            <asp:BoundColumn DataField="Identificador" HeaderText="<%$ Resources:SupplyTrack, Identifier %>" />
            <asp:TemplateColumn><ItemTemplate><asp:HiddenField ID="tasa" runat="server" Value='<%# Eval("Tasa") %>' /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:CheckBox ID="chkFiltrarFraccionOriginal" runat="server" AutoPostBack="true" OnCheckedChanged="chkFiltrarFraccionOriginal_CheckedChanged" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:HiddenField ID="idPrepedimento_Descargo" runat="server" />
    <asp:HiddenField ID="idUnidadMedida_Descargo" runat="server" />
</asp:Content>
