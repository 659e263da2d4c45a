<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.FormasAduaneras" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- FormasAduaneras (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" OnLoad="UpdatePanel1_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" />
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="cboPais" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtNombre" runat="server" />
    <asp:RequiredFieldValidator ID="reqNombre" runat="server" ControlToValidate="txtNombre" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeOperation %>" /> <asp:DropDownList ID="cboTipoOperacion" runat="server" />
    <asp:CompareValidator ID="compTipoOperacion" runat="server" ControlToValidate="cboTipoOperacion" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ControlToValidate="txtDescription" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryIntoForceDate %>" /> <asp:TextBox ID="txtFechaEntradaVigencia" runat="server" />
    <dramcale:Calendar ID="CalendarFecIni" runat="server" DatePickerMode="true" TextBoxId="txtFechaEntradaVigencia" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtFechaEntradaVigencia" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlToValidate="txtFechaEntradaVigencia" ControlExtender="MaskedEditExtender2" />
    URL <asp:TextBox ID="txtURL" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:RequiredFieldValidator ID="reqFechaEntradaVigencia" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtFechaEntradaVigencia" />
    <asp:CompareValidator ID="compFechaEntradaVigencia" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaEntradaVigencia" Operator="DataTypeCheck" Type="Date" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Label ID="lblResultado" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdFormasAduaneras" runat="server" DataKeyField="IdFormaAduanera" OnSelectedIndexChanged="grdFormasAduaneras_SelectedIndexChanged" OnItemCreated="grdFormasAduaneras_ItemCreated1" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdPais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn Visible="false" DataField="TipoOperacion" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>" />
            <asp:TemplateColumn><ItemTemplate><asp:Label ID="lblTipoOperacion" runat="server" Text='<%# Eval("TipoOperacionTexto") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="FechaEntradaVigencia" />
            <asp:TemplateColumn><ItemTemplate><asp:HyperLink ID="hypURL" runat="server" Text='<%# Eval("URL") %>' NavigateUrl='<%# Eval("URL") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:TemplateColumn><ItemTemplate><asp:Button ID="btnImage" Text="<%$ Resources:SupplyTrack, Image %>" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
