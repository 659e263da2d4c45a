<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/WEB/Masters/pop_MasterDefault.Master" Inherits="SupplyTrack.Formas.Autorizaciones" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- Autorizaciones (?IdCuenta=N, from CuentasBancarias): the customs brokers' patents authorized to pay from a bank
     account, with their validity dates (rights 968-973 by the account's entity type) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManagr" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <input type="button" id="btnCerrar" runat="server" onclick="window.close();" value="&#10007;" />
    <asp:UpdatePanel ID="updData" runat="server"><ContentTemplate>
    <table>
        <tr><td><asp:Label ID="lblTipoEntidad" runat="server" /></td><td><asp:Label ID="lblRazonSocial" runat="server" /><asp:HiddenField ID="hdnIdAgenteAduanal" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblBanco" runat="server" /></td><td><asp:Label ID="lblNumeroCuenta" runat="server" /></td></tr>
        <tr><td colspan="2"><asp:DropDownList ID="cboPatente" runat="server" />
            <asp:CompareValidator ID="compPatente" runat="server" ControlToValidate="cboPatente" ValueToCompare="-1" Operator="NotEqual" Text="*" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
                <dramcale:Calendar ID="cldInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
                <ajaxToolkit:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
                <asp:RequiredFieldValidator ID="reqFechaInicial" runat="server" ControlToValidate="txtFechaInicial" Text="*" />
                <ajaxToolkit:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtFechaInicial" /></td>
            <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
                <dramcale:Calendar ID="cldFinalDate" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
                <ajaxToolkit:MaskedEditExtender ID="meeFinalDate" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
                <ajaxToolkit:MaskedEditValidator ID="mevFinalDate" runat="server" ControlExtender="meeFinalDate" ControlToValidate="txtFechaFinal" /></td></tr>
        <tr><td><asp:Label ID="lblIsDefault" Text="<%$ Resources:SupplyTrack, IsDefault %>" runat="server" AssociatedControlID="chkIsDefault" /></td><td><asp:CheckBox ID="chkIsDefault" runat="server" /></td></tr>
    </table>
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Button ID="btnEliminar" runat="server" OnClick="btnEliminar_Click" CausesValidation="false" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblResultado" runat="server" />
    <asp:UpdatePanel ID="updGrid" runat="server"><ContentTemplate>
    <table id="tblAuthorizations" runat="server"><tr><td>
        <asp:DataGrid ID="grdAutorizaciones" runat="server" AutoGenerateColumns="false" DataKeyField="IdAutorizacion" AllowPaging="true" PageSize="10"
            OnSelectedIndexChanged="grdAutorizaciones_SelectedIndexChanged" OnItemCreated="grdAutorizaciones_ItemCreated">
            <Columns>
                <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="EntidadDespacho" HeaderText="<%$ Resources:SupplyTrack, EntidadDespacho %>" />
                <asp:BoundColumn DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patente %>" />
                <asp:BoundColumn DataField="FechaInicial" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" DataFormatString="{0:d}" />
                <asp:BoundColumn DataField="FechaFinal" HeaderText="<%$ Resources:SupplyTrack, FinalDate %>" DataFormatString="{0:d}" />
                <asp:BoundColumn DataField="IdPatente" Visible="false" />
            </Columns>
        </asp:DataGrid>
    </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
