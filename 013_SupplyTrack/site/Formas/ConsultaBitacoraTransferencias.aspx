<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ConsultaBitacoraTransferencias" %>
<%-- ConsultaBitacoraTransferencias (module 24): the log of the files transferred (SAAI M3, payments, payment
     requests) found by kind, file name and dates. --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" OnLoad="UpdatePanel1_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:DropDownList ID="cboTipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, File %>" /> <asp:TextBox ID="txtArchivo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInitial %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <dramcale:Calendar ID="CalendarFecIni" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFechaInicial" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="txtFechaInicial" ControlExtender="MaskedEditExtender1" />
    <asp:CompareValidator ID="compFechaInicial" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaInicial" Operator="DataTypeCheck" Type="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
    <dramcale:Calendar ID="CalendarFecFinal" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtFechaFinal" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator2" runat="server" ControlToValidate="txtFechaFinal" ControlExtender="MaskedEditExtender2" />
    <asp:CompareValidator ID="compFechaFinal" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtFechaFinal" Operator="DataTypeCheck" Type="Date" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <asp:Label ID="lblResultado" runat="server" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdBitacora" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="Fecha" HeaderText="<%$ Resources:SupplyTrack, Date %>" /><asp:BoundColumn DataField="Usuario" HeaderText="<%$ Resources:SupplyTrack, User %>" /><asp:BoundColumn DataField="Archivo" HeaderText="<%$ Resources:SupplyTrack, File %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Type %>"><ItemTemplate><%# DescripcionTipo(Eval("Tipo")) %></ItemTemplate></asp:TemplateColumn><asp:BoundColumn DataField="Pedimento" />
        </Columns>
    </asp:DataGrid>
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</form>
</body>
</html>
