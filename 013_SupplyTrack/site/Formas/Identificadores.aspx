<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.Identificadores" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Identificadores (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblProceso" runat="server"></div>
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="udpPage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="ButtonClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="ButtonClearFields_Click" CausesValidation="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" />
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="cboPais" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Clave %>" /> <asp:TextBox ID="txtClave" runat="server" />
    <asp:RequiredFieldValidator ID="reqClave" runat="server" ControlToValidate="txtClave" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:DropDownList ID="cboTipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ControlToValidate="txtDescription" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Levels %>" /> <asp:CheckBoxList ID="chklNiveles" runat="server" />
    <asp:CustomValidator ID="custNivel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ComplementSpanish %>" /> <asp:TextBox ID="txtComplemento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ComplementEnglish %>" /> <asp:TextBox ID="txtComplementoEn" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <dramcale:Calendar ID="dteInvoiceDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskDateIni" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldDateIni" runat="server" ControlToValidate="txtFechaInicial" ControlExtender="mskDateIni" />
    <asp:RequiredFieldValidator ID="reqFechaInicial" runat="server" ControlToValidate="txtFechaInicial" />
    <asp:CompareValidator ID="compFechaInicial" runat="server" ControlToValidate="txtFechaInicial" Operator="DataTypeCheck" Type="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
    <dramcale:Calendar ID="Calendar1" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="txtFechaFinal" ControlExtender="MaskedEditExtender1" />
    <asp:CompareValidator ID="compFechaFinal" runat="server" ControlToValidate="txtFechaFinal" Operator="DataTypeCheck" Type="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegalBasis %>" /> <asp:TextBox ID="txtFundamento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegalBasisIn %>" /> <asp:TextBox ID="txtFundamentoEn" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Label ID="lblResultado" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdIdentificadores" runat="server" DataKeyField="IdIdentificador" OnSelectedIndexChanged="grdIdentificadores_SelectedIndexChanged" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Country %>" DataField="IdPais" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" />
            <asp:BoundColumn Visible="false" DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Nivel" HeaderText="<%$ Resources:SupplyTrack, Level %>" />
            <asp:BoundColumn DataField="Complemento" HeaderText="<%$ Resources:SupplyTrack, ComplementSpanish %>" />
            <asp:BoundColumn DataField="ComplementoEn" HeaderText="<%$ Resources:SupplyTrack, ComplementEnglish %>" />
            <asp:BoundColumn DataField="FechaInicial" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" />
            <asp:BoundColumn DataField="FechaFinal" HeaderText="<%$ Resources:SupplyTrack, FinalDate %>" />
            <asp:BoundColumn DataField="Fundamento" HeaderText="<%$ Resources:SupplyTrack, LegalBasisSpanish %>" />
            <asp:BoundColumn DataField="FundamentoEn" HeaderText="<%$ Resources:SupplyTrack, LegalBasisEnglish %>" />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Type %>"><ItemTemplate><%# cboTipo.Items.FindByValue(Convert.ToString(Eval("Tipo"))) %></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
