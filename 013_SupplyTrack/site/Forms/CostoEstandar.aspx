<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Forms.CostoEstandar" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- CostoEstandar (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblPartePlanta" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="btnNuevo_Click" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional" OnLoad="UpdatePanel1_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StandardCost %>" /> <asp:TextBox ID="txtCostoEstandar" runat="server" />
    <asp:RequiredFieldValidator ID="recCostoEstandar" runat="server" ControlToValidate="txtCostoEstandar" Text="*" />
    <asp:CompareValidator ID="cvCost" runat="server" ControlToValidate="txtCostoEstandar" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currencies %>" /> <asp:DropDownList ID="cmbMonedas" runat="server" />
    <input type="hidden" id="txtIdCatalogo" runat="server" />
    <asp:CompareValidator ID="cvCurrency" runat="server" ControlToValidate="cmbMonedas" ValueToCompare="-1" Operator="NotEqual" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidFrom %>" /> <asp:TextBox ID="txtVigenciaIni" runat="server" />
    <ajax:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtVigenciaIni" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calVigenciaIni" runat="server" DatePickerMode="true" TextBoxId="txtVigenciaIni" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:RequiredFieldValidator ID="rfvInitialDate" runat="server" ControlToValidate="txtVigenciaIni" Text="*" />
    <asp:CompareValidator ID="compVigenciaIni" runat="server" ControlToValidate="txtVigenciaIni" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditValidator ID="mevDate" runat="server" ControlExtender="meeDate" ControlToValidate="txtVigenciaIni" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidTo %>" /> <asp:TextBox ID="txtVigenciaFin" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtVigenciaFin" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calVigenciaFin" runat="server" DatePickerMode="true" TextBoxId="txtVigenciaFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:CompareValidator ID="compVigenciaFinal" runat="server" ControlToValidate="txtVigenciaFin" Operator="DataTypeCheck" Type="Date" Text="*" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtVigenciaFin" />
    <asp:Label ID="lblPeriodo" runat="server" />
    <input type="text" id="txtIdCostoEstandar" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnEliminar" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" OnClick="btnEliminar_Click" />
    <asp:CustomValidator ID="custError" runat="server" />
    <div id="divCatalogos" runat="server">
    <div id="lblNombreCat" runat="server"></div>
    <asp:Button ID="btnCerrarCat" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" CausesValidation="false" OnClick="btnCerrarCat_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameSpanish %>" /> <asp:TextBox ID="txtNomCatEs" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameEnglish %>" /> <asp:TextBox ID="txtNomCatEn" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDesCatEs" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionEnglish %>" /> <asp:TextBox ID="txtDesCatEn" runat="server" />
    <asp:Button ID="btnOK" Text="OK" runat="server" OnClick="btnOK_Click" />
    </div>
    <asp:Label ID="lblMensajes" runat="server" />
    <table id="tblEncabezado" runat="server"><tr><td></td></tr></table>
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:DataGrid ID="grdCostosEstandar" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdCostosEstandar_SelectedIndexChanged">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton Text="<%$ Resources:SupplyTrack, Select %>" runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdCostoEstandar" />
            <asp:BoundColumn DataField="CostoEstandar" />
            <asp:BoundColumn DataField="VigenciaIni" />
            <asp:BoundColumn DataField="VigenciaFin" />
            <asp:BoundColumn DataField="IdMoneda" Visible="false" />
            <asp:BoundColumn DataField="Moneda" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:ValidationSummary ID="valErrores" runat="server" />
</asp:Content>
