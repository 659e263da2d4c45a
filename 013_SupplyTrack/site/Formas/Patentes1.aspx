<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.Patentes1" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Patentes1 (module 20): customs catalogue page --%>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>SupplyTrack</title></head>
<body>
<form id="PatentesEntidad" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table><tr><td id="tdExaminar" runat="server"></td></tr></table>
    <table><tr><td id="tdMenu" runat="server"></td></tr></table>
    <asp:CompareValidator ID="CompareValidator1" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="TextBox1" Operator="DataTypeCheck" Type="String" />
    <asp:Image ID="Image1" runat="server" />
    <asp:Image ID="Image2" runat="server" />
    <asp:Image ID="Image3" runat="server" />
    <asp:Image ID="Image4" runat="server" />
    <table id="tblEncabezado2" runat="server"><tr><td></td></tr></table>
    <table id="tblEncabezado1" runat="server"><tr><td></td></tr></table>
    <asp:TextBox ID="TextBox1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <div id="Content1" runat="server"></div>
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="updData" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <input type="hidden" id="txtIdPatente" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Number %>" /> <asp:TextBox ID="txtNumero" runat="server" />
    <asp:RequiredFieldValidator ID="reqNumero" runat="server" ControlToValidate="txtNumero" />
    <asp:CompareValidator ID="compNumero" runat="server" ControlToValidate="txtNumero" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="cboPais" runat="server" />
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="cboPais" Operator="DataTypeCheck" Type="String" />
    <input type="hidden" id="txtIdCatalogo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:Label ID="lblAduanas" runat="server" />
    <table id="tblAduanas" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdAduanas" runat="server" DataKeyField="IdAduana" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="Pais" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Clave" HeaderText="<%$ Resources:SupplyTrack, Clave %>" />
            <asp:BoundColumn DataField="Nombre" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="chkEliminar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <input type="button" id="btnAduanas" value="<%$ Resources:SupplyTrack, CustomsOffices %>" runat="server" onclick="window.open('AgregarAduanas.aspx?IdPais=' + document.getElementById('cboPais').value + '&IdPatente=' + document.getElementById('txtIdPatente').value, '_blank', 'width=800,height=600,scrollbars=yes,resizable=yes');" />
    <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
    <asp:Label ID="lblSendToCustomBroker" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SendToCustomsBroker %>" /> <asp:CheckBox ID="chkSendToCustomBroker" runat="server" />
    <asp:Label ID="lblConsecutiveNumbersSAAIM3" runat="server" />
    <asp:Button ID="btnConsecutiveNumbersSAAIM3" Text="Consecutive numbers SAAIM3" runat="server" OnClick="btnConsecutiveNumbersSAAIM3_OnClick" />
    <asp:Label ID="lblConsecutiveNumbersAvisoTraslado" runat="server" />
    <asp:Button ID="btnConsecutiveNumbersAvisoTraslado" Text="<%$ Resources:SupplyTrack, ConsecutiveNumbersMovementNotice %>" runat="server" OnClick="btnConsecutiveNumbersAvisoTraslado_OnClick" />
    <asp:Label ID="lblConsecutiveNumberArchivoPago" runat="server" />
    <asp:Button ID="btnConsecutiveNumberArchivoPago" Text="<%$ Resources:SupplyTrack, ConsecutiveNumbersPaymentFile %>" runat="server" OnClick="btnConsecutiveNumberArchivoPago_OnClick" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ValidationSummary ID="valError" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Label ID="lblMensaje" runat="server" />
    <asp:UpdatePanel ID="updGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblResultado" runat="server" />
    <table id="tblPatentes" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdPatentes" runat="server" DataKeyField="IdPatent" OnSelectedIndexChanged="grdPatentes_SelectedIndexChanged" OnItemCreated="grdPatentes_ItemCreated" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdCountry" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="CountryName" HeaderText="<%$ Resources:SupplyTrack, Country %>" />
            <asp:BoundColumn DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
            <asp:BoundColumn DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
        </Columns>
    </asp:DataGrid>
    <asp:UpdatePanel ID="udpConsecutiveNumbersSAAIM3" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgRangeConsecutiveNumbersSAAIM3" runat="server">
    <asp:Label ID="lbltitledlgRangeConsecutiveNumbersSAAIM3" runat="server" />
    <asp:Label ID="lblConsecutivoInicialSAAIM3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialConsecutiveSAAIM3 %>" /> <asp:TextBox ID="txtConsecutivoInicialSAAIM3" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtConsecutivoFinalSAAIM3" ValidationExpression=".*" />
    <asp:Label ID="lblConsecutivoFinalSAAIM3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalConsecutiveSAAIM3 %>" /> <asp:TextBox ID="txtConsecutivoFinalSAAIM3" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtConsecutivoFinalSAAIM3" ValidationExpression=".*" />
    <asp:Label ID="lblErrorMessageSAAIM3" runat="server" />
    <asp:Button ID="btnCancelConsecutiveNumbersSAAIM3" Text="Cancel consecutive numbers SAAIM3" runat="server" OnClick="btnCancelConsecutiveNumbersSAAIM3_OnClick" />
    <asp:Button ID="btnAcceptConsecutiveNumbersSAAIM3" Text="Accept consecutive numbers SAAIM3" runat="server" OnClick="btnAcceptConsecutiveNumbersSAAIM3_OnClick" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="udpConsecutiveNumbersAvisoTraslado" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgRangeConsecutiveNumbersAvisoTraslado" runat="server">
    <asp:Label ID="lblTitledlgRangeConsecutiveNumbersAvisoTraslado" runat="server" />
    <asp:Label ID="lblConsecutivoInicialAvisoTraslado" runat="server" />
    <asp:TextBox ID="txtConsecutivoInicialAvisoTraslado" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtConsecutivoFinalSAAIM3" ValidationExpression=".*" />
    <asp:Label ID="lblConsecutivoFinalAvisoTraslado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LastTransferNoticeSequence %>" /> <asp:TextBox ID="txtConsecutivoFinalAvisoTraslado" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator3" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtConsecutivoFinalSAAIM3" ValidationExpression=".*" />
    <asp:Label ID="lblErrorMessageAvisoTraslado" runat="server" />
    <asp:Button ID="btnCancelConsecutiveNumbersAvisoTraslado" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelConsecutiveNumbersAvisoTraslado_OnClick" />
    <asp:Button ID="btnAcceptConsecutiveNumbersAvisoTraslado" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnAcceptConsecutiveNumbersAvisoTraslado_OnClick" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="udpConsecutiveNumbersArchivoPago" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgRangeConsecutiveNumbersArchivoPago" runat="server">
    <asp:Label ID="lblTitledlgRangeConsecutiveNumbersArchivoPago" runat="server" />
    <asp:Label ID="lblConsecutivoInicialArchivoPago" runat="server" />
    <asp:TextBox ID="txtConsecutivoInicialArchivoPago" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator4" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtConsecutivoFinalSAAIM3" ValidationExpression=".*" />
    <asp:Label ID="lblConsecutivoFinalArchivoPago" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LastPaymentFileSequence %>" /> <asp:TextBox ID="txtConsecutivoFinalArchivoPago" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator5" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="txtConsecutivoFinalSAAIM3" ValidationExpression=".*" />
    <asp:Label ID="lblErrorMessageArchivoPago" runat="server" />
    <asp:Button ID="btnCancelConsecutiveNumbersArchivoPago" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelConsecutiveNumbersArchivoPago_OnClick" />
    <asp:Button ID="btnAcceptConsecutiveNumbersArchivoPago" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnAcceptConsecutiveNumbersArchivoPago_OnClick" />
    </dramwind:Dialog>
</form>
</body>
</html>
