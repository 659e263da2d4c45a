<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ClavesPedimento" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- ClavesPedimento (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" CausesValidation="false" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboPais_SelectedIndexChanged" />
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="cboPais" Operator="DataTypeCheck" Type="String" />
    <input type="hidden" id="txtIdClave" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Clave %>" /> <asp:TextBox ID="txtClave" runat="server" />
    <asp:RequiredFieldValidator ID="reqClave" runat="server" ControlToValidate="txtClave" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeOperation %>" /> <asp:DropDownList ID="cboTipoOperacion" runat="server" />
    <asp:CompareValidator ID="compTipoOperacion" runat="server" ControlToValidate="cboTipoOperacion" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" runat="server" ControlToValidate="txtDescripcion" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescription" runat="server" ControlToValidate="txtDescription" />
    <input type="text" id="txtCantidadTemporalidad" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporalityPeriod %>" /> <asp:DropDownList ID="cboPeriodoTemporalidad" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calFechaInicial" runat="server" />
    <asp:RequiredFieldValidator ID="reqFechaInicial" runat="server" ControlToValidate="txtFechaInicial" />
    <asp:CompareValidator ID="compFechaInicial" runat="server" ControlToValidate="txtFechaInicial" Operator="DataTypeCheck" Type="Date" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlToValidate="txtFechaInicial" ControlExtender="meeDate" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="Calendar1" runat="server" />
    <asp:CompareValidator ID="compFechaFinal" runat="server" ControlToValidate="txtFechaFinal" Operator="DataTypeCheck" Type="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" ControlToValidate="txtFechaFinal" ControlExtender="MaskedEditExtender1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegalBasis %>" /> <asp:TextBox ID="txtFundamento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegalBasisIn %>" /> <asp:TextBox ID="txtFundamentoEn" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Regimes %>" /> <asp:CheckBoxList ID="chklRegimenes" runat="server" />
    <asp:CustomValidator ID="custRegimenes" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Annexes %>" /> <asp:CheckBoxList ID="chklAnexos" runat="server" />
    <asp:CustomValidator ID="custAnexos" runat="server" />
    <asp:UpdatePanel ID="updIdentificadores" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:DataGrid ID="grdIdentificadores" runat="server" OnItemCreated="grdIdentificadores_ItemCreated" OnEditCommand="grdIdentificadores_EditCommand" OnCancelCommand="grdIdentificadores_CancelCommand" OnUpdateCommand="grdIdentificadores_UpdateCommand" OnDeleteCommand="grdIdentificadores_DeleteCommand" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn Visible="false" DataField="IdClave" ReadOnly="true" />
            <asp:BoundColumn Visible="false" DataField="IdIdentificador" HeaderText="<%$ Resources:SupplyTrack, Identifier %>" ReadOnly="true" />
            <asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" ReadOnly="true" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" ReadOnly="true" />
            <asp:TemplateColumn><ItemTemplate><%# Eval("Complemento1") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtComplemento1" runat="server" Text='<%# Eval("Complemento1") %>' /></EditItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><%# Eval("Complemento2") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtComplemento2" runat="server" Text='<%# Eval("Complemento2") %>' /></EditItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><%# Eval("Complemento3") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtComplemento3" runat="server" Text='<%# Eval("Complemento3") %>' /></EditItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="TipoOperacion" ReadOnly="true" Visible="false" />
            <asp:BoundColumn DataField="TipoOperacion" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>" ReadOnly="true" />
            <asp:EditCommandColumn EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
            <asp:ButtonColumn CommandName="Delete" Text="<%$ Resources:SupplyTrack, Delete %>" />
        </Columns>
    </asp:DataGrid>
    <input type="button" id="btnIdentificadores" value="<%$ Resources:SupplyTrack, Identifiers %>" runat="server" onclick="window.open('AgregarIdentificadores.aspx?IdPais=' + document.getElementById('ctl00_ContentPlaceHolder1_cboPais').value + '&IdClave=' + document.getElementById('ctl00_ContentPlaceHolder1_txtIdClave').value + '&TipoOperacion=' + document.getElementById('ctl00_ContentPlaceHolder1_cboTipoOperacion').value, '_blank', 'width=800,height=600,scrollbars=yes,resizable=yes');" />
    <asp:CheckBox ID="IdChkNational" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Virtual %>" /> <asp:CheckBox ID="chkVirtual" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FixedAsset %>" /> <asp:CheckBox ID="chkFixedAsset" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Button ID="CargarIdentificadores" Text="<%$ Resources:SupplyTrack, LoadIdentifiers %>" runat="server" />
    <input type="hidden" id="txtCerrar" runat="server" />
    <asp:Label ID="lblResultado" runat="server" />
    <div id="lnkPerfilesAduaneros" runat="server"></div>
    <asp:DataGrid ID="grdClaves" runat="server" DataKeyField="IdClave" OnSelectedIndexChanged="grdClaves_SelectedIndexChanged" OnItemCreated="grdClaves_ItemCreated" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, Country %>" DataField="IdPais" />
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" />
            <asp:BoundColumn DataField="TipoOperacion" HeaderText="<%$ Resources:SupplyTrack, TypeOperation %>" />
            <asp:BoundColumn DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, TemporalityQuantity %>" DataField="CantidadTemporalidad" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, TemporalityPeriod %>" DataField="PeriodoTemporalidad" />
            <asp:BoundColumn DataField="FechaInicial" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" />
            <asp:BoundColumn DataField="FechaFinal" HeaderText="<%$ Resources:SupplyTrack, FinalDate %>" />
            <asp:BoundColumn DataField="Fundamento" HeaderText="<%$ Resources:SupplyTrack, LegalBasis %>" />
            <asp:BoundColumn DataField="FundamentoEn" HeaderText="<%$ Resources:SupplyTrack, LegalBasis %>" />
            <asp:BoundColumn DataField="Activo" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:BoundColumn DataField="National" HeaderText="<%$ Resources:SupplyTrack, National %>" />
            <asp:BoundColumn DataField="Consolidated" HeaderText="<%$ Resources:SupplyTrack, Consolidated %>" />
            <asp:BoundColumn HeaderText="<%$ Resources:SupplyTrack, Virtual %>" DataField="Virtual" />
            <asp:BoundColumn DataField="ActivoFijo" HeaderText="<%$ Resources:SupplyTrack, ActivoFijo %>" />
        </Columns>
    </asp:DataGrid>
    <div id="btnPerfilesAduaneros" runat="server"></div>
    <div id="divPerfilesAduaneros" runat="server"></div>
    <div id="lblProceso" runat="server"></div>
</asp:Content>
