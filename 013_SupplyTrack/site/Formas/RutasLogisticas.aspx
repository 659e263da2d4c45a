<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.RutasLogisticas" %>
<%-- RutasLogisticas: a logistic route (clsRutasLogisticas): origin, vias and final destination ports, number, distance, state --%>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPort" Src="~/WEB/UserControls/SupplyTrackSearchPort.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr>
    <td id="tdCeldaIzq" runat="server"></td>
    <td id="tdbtnclose" runat="server" visible="false"></td>
    <td>
    <input type="button" id="btnNuevo" value="<%$ Resources:SupplyTrack, New %>" runat="server" onclick="location.href='ConsultarRutaLogistica.aspx'" />
    <input type="button" id="btnConsultar" value="<%$ Resources:SupplyTrack, Query %>" runat="server" onclick="location.href='ConsultarRutaLogistica.aspx'" />
    <asp:UpdatePanel ID="udpPage" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblTipoTransporte" runat="server" />
    <input type="hidden" id="txtIdTipoTransporte" runat="server" />
    <input type="hidden" id="txtIdRuta" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdRuta" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtCodigos" runat="server" Text='<%# Eval("Codigos") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtPais" runat="server" Text='<%# Eval("Pais") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtEdo" runat="server" Text='<%# Eval("Estado") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtCd" runat="server" Text='<%# Eval("Ciudad") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><uc:SupplyTrackSearchPort ID="spPort" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Port %>" OnValidated="spPort_Validated" OnCleared="spPort_Cleared" /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:TextBox ID="txtCP" runat="server" Text='<%# Eval("CP") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnDelete" runat="server" CommandName="Delete" Text="X" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btnAgregarVia" Text="Agregar via" runat="server" OnClick="btnAgregarVia_Click" CausesValidation="false" />
    <asp:TextBox ID="txtNumero" runat="server" />
    <asp:RequiredFieldValidator ID="reqNumero" runat="server" ControlToValidate="txtNumero" ErrorMessage="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Distance %>" /> <asp:TextBox ID="txtDistancia" runat="server" />
    <asp:RequiredFieldValidator ID="reqDistancia" runat="server" ControlToValidate="txtDistancia" ErrorMessage="*" />
    <asp:CompareValidator ID="compDistancia" runat="server" ControlToValidate="txtDistancia" Operator="DataTypeCheck" Type="Double" ErrorMessage="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DistanceUnit %>" /> <asp:DropDownList ID="cboUMDistancia" runat="server" />
    <asp:CompareValidator ID="compUMDistancia" runat="server" ControlToValidate="cboUMDistancia" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransitTime %>" /> <asp:TextBox ID="txtTransitTime" runat="server" />
    <select id="ddlTimeUnit" runat="server"></select>
    <asp:HiddenField ID="hdnTimeUnit" runat="server" />
    <asp:CheckBox ID="chkActivo" runat="server" Checked="true" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, VisibleForEveryone %>" /> <asp:CheckBox ID="ckbVisibleForEveryone" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    </td>
    <td id="tdCeldaDer" runat="server"></td>
    </tr></table>
</asp:Content>
