<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.IndiceReportesAuditoria" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- IndiceReportesAuditoria (module 05): the index of the audit reports, one button each, grouped by area. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtWeb" runat="server" />
    <input type="hidden" id="txtPreInventory" runat="server" />
    <input type="button" id="btnSummary" runat="server" />
    <input type="button" id="btnInt1" runat="server" />
    <input type="button" id="btnTransferProof" runat="server" />
    <input type="button" id="btnInt2" runat="server" />
    <input type="button" id="btnImportExportOperations" runat="server" />
    <input type="button" id="btnInt3" runat="server" />
    <input type="button" id="btnAuditSatMl" runat="server" />
    <input type="button" id="btnInt4" runat="server" />
    <input type="button" id="btnOperacionesSinBOM" runat="server" />
    <input type="button" id="btnInt5" runat="server" />
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <input type="hidden" id="txtInventoryEngine" runat="server" />
    <input type="hidden" id="txtSituacionFiscal" runat="server" />
    <asp:Label ID="Label6" runat="server" />
    <input type="button" id="btnInt6" runat="server" />
    <asp:Label ID="Labe7" runat="server" />
    <input type="button" id="btnInt7" runat="server" />
    <input type="hidden" id="txtResultadosDescarga" runat="server" />
    <asp:Label ID="Label8" runat="server" />
    <input type="button" id="btnInt8" runat="server" />
    <asp:Label ID="Label9" runat="server" />
    <input type="button" id="btnInt9" runat="server" />
    <asp:Label ID="Label10" runat="server" />
    <input type="button" id="btnInt10" runat="server" />
    <asp:Label ID="Label11" runat="server" />
    <input type="button" id="btnInt11" runat="server" />
    <asp:Label ID="Label12" runat="server" />
    <input type="button" id="btnInt12" runat="server" />
    <asp:Label ID="Label13" runat="server" />
    <input type="button" id="btnInt13" runat="server" />
    <asp:Label ID="Label14" runat="server" />
    <input type="button" id="btnInt14" runat="server" />
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="Label1" runat="server" />
    <input type="hidden" id="txtAnexo" runat="server" />
    <asp:Label ID="Label15" runat="server" />
    <input type="button" id="btnInt15" runat="server" />
    <asp:Label ID="Label16" runat="server" />
    <input type="button" id="btnInt16" runat="server" />
    <asp:Label ID="Label7" runat="server" />
    <input type="button" id="btnInt17" runat="server" />
    <dramwind:Dialog ID="DlgInformation" runat="server" />
</asp:Content>
