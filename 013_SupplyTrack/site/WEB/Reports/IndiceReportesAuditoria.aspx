<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.IndiceReportesAuditoria" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- IndiceReportesAuditoria (module 05): the index of the audit reports, one button each, grouped by area. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtWeb" runat="server" />
    <input type="hidden" id="txtPreInventory" runat="server" />
    <input type="button" id="btnSummary" value="<%$ Resources:SupplyTrack, Resumen %>" runat="server" onclick="stOpenWindow('AuditoriaPreDescarga.aspx')" />
    <input type="button" id="btnInt1" runat="server" value="?" onclick="MostrarAyuda('Pre-Inventory reconciliation audit')" />
    <input type="button" id="btnTransferProof" value="<%$ Resources:SupplyTrack, TransferProof %>" runat="server" onclick="stOpenWindow('TransferProofReport.aspx')" />
    <input type="button" id="btnInt2" runat="server" value="?" onclick="MostrarAyuda('Transfer proof report')" />
    <input type="button" id="btnImportExportOperations" value="<%$ Resources:SupplyTrack, ImportAndExportOperations %>" runat="server" onclick="stOpenWindow('Pag_ReportePedimentos.aspx')" />
    <input type="button" id="btnInt3" runat="server" value="?" onclick="MostrarAyuda('Import-Export Operations Report Manager')" />
    <input type="button" id="btnAuditSatMl" value="<%$ Resources:SupplyTrack, AuditSatMl %>" runat="server" onclick="stOpenWindow('../Forms/Pag_AuditGLOSA.aspx')" />
    <input type="button" id="btnInt4" runat="server" value="?" onclick="MostrarAyuda('SAT Audit - ML')" />
    <input type="button" id="btnOperacionesSinBOM" value="<%$ Resources:SupplyTrack, OperacionesSinBOM %>" runat="server" onclick="stOpenWindow('OperacionesSinBOM.aspx')" />
    <input type="button" id="btnInt5" runat="server" value="?" onclick="MostrarAyuda('Operations without BOM')" />
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtInventoryEngine" runat="server" />
    <input type="hidden" id="txtSituacionFiscal" runat="server" />
    <asp:Label ID="Label6" runat="server" />
    <input type="button" id="btnInt6" runat="server" value="?" onclick="MostrarAyuda('Valor deuda fiscal por año')" />
    <asp:Label ID="Labe7" runat="server" />
    <input type="button" id="btnInt7" runat="server" value="?" onclick="MostrarAyuda('Saldos de Importacion')" />
    <input type="hidden" id="txtResultadosDescarga" runat="server" />
    <asp:Label ID="Label8" runat="server" />
    <input type="button" id="btnInt8" runat="server" value="?" onclick="MostrarAyuda('Cuadro comparativo de saldos, antes y despues de descarga')" />
    <asp:Label ID="Label9" runat="server" />
    <input type="button" id="btnInt9" runat="server" value="?" onclick="MostrarAyuda('Resumen de descarga (solo empresa comercializadora)')" />
    <asp:Label ID="Label10" runat="server" />
    <input type="button" id="btnInt10" runat="server" value="?" onclick="MostrarAyuda('Descarga de exportacion/CTM/Venta nacional')" />
    <asp:Label ID="Label11" runat="server" />
    <input type="button" id="btnInt11" runat="server" value="?" onclick="MostrarAyuda('Descarga de Constancias de Transferencia')" />
    <asp:Label ID="Label12" runat="server" />
    <input type="button" id="btnInt12" runat="server" value="?" onclick="MostrarAyuda('Descarga de Venta Nacional')" />
    <asp:Label ID="Label13" runat="server" />
    <input type="button" id="btnInt13" runat="server" value="?" onclick="MostrarAyuda('Resultados no descarga')" />
    <asp:Label ID="Label14" runat="server" />
    <input type="button" id="btnInt14" runat="server" value="?" onclick="MostrarAyuda('Inventario fisico')" />
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="Label1" runat="server" />
    <input type="hidden" id="txtAnexo" runat="server" />
    <asp:Label ID="Label15" runat="server" />
    <input type="button" id="btnInt15" runat="server" value="?" onclick="MostrarAyuda('Resumen de movimientos')" />
    <asp:Label ID="Label16" runat="server" />
    <input type="button" id="btnInt16" runat="server" value="?" onclick="MostrarAyuda('Informe de descargo')" />
    <asp:Label ID="Label7" runat="server" />
    <input type="button" id="btnInt17" runat="server" value="?" onclick="MostrarAyuda('Saldos iniciales')" />
    <dramwind:Dialog ID="DlgInformation" runat="server"><b id="lblAyudaTitulo"></b><p id="lblAyudaTexto"></p></dramwind:Dialog>
<script type="text/javascript">
function MostrarAyuda(nombreReporte) {
    stPageMethod('MostrarAyuda', { nombreReporte: nombreReporte }, function (texto) {
        document.getElementById('lblAyudaTitulo').innerHTML = texto[1] || nombreReporte;
        document.getElementById('lblAyudaTexto').innerHTML = texto[0] || '';
        DlgInformation.Open();
    });
}
</script>
</asp:Content>
