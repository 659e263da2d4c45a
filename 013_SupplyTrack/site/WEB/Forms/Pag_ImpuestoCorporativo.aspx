<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ImpuestoCorporativo" %>
<%-- Pag_ImpuestoCorporativo (module 19): the corporate tax report. The period of payment (and the aduana and section, when
     given); Search lists the GLOSA data stage's pedimentos of the period with their contributions and IVA, the rectifications
     and the period's IVA on the SAT's web and in SupplyTrack; Print opens the report (ImpresionDocumentos.aspx?Tipo=IC). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <table>
        <tr>
            <td><asp:Label ID="lblDateFrom" runat="server" AssociatedControlID="txtDateFrom" /></td>
            <td><asp:TextBox ID="txtDateFrom" runat="server" /></td>
            <td><asp:Label ID="lblDateTo" runat="server" AssociatedControlID="txtDateTo" /></td>
            <td><asp:TextBox ID="txtDateTo" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblAduana" runat="server" AssociatedControlID="txtAduana" /></td>
            <td><asp:TextBox ID="txtAduana" runat="server" MaxLength="2" /></td>
            <td><asp:Label ID="lblSeccion" runat="server" AssociatedControlID="txtSeccion" /></td>
            <td><asp:TextBox ID="txtSeccion" runat="server" MaxLength="1" /></td>
        </tr>
    </table>
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Button ID="btnPrint" runat="server" OnClick="btnPrint_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:GridView ID="grdPedimentos" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="ClaveCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyKey %>" />
            <asp:BoundField DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patente %>" />
            <asp:BoundField DataField="Pedimento" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" />
            <asp:BoundField DataField="Aduana" HeaderText="<%$ Resources:SupplyTrack, Aduana %>" />
            <asp:BoundField DataField="Seccion" HeaderText="<%$ Resources:SupplyTrack, Section %>" />
            <asp:BoundField DataField="FechaPagoReal" HeaderText="<%$ Resources:SupplyTrack, ActualPaymentDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="ValorAduana" HeaderText="<%$ Resources:SupplyTrack, CustomValue %>" DataFormatString="{0:N2}" />
            <asp:BoundField DataField="IGI" HeaderText="<%$ Resources:SupplyTrack, IGI %>" DataFormatString="{0:N2}" />
            <asp:BoundField DataField="DTA" HeaderText="<%$ Resources:SupplyTrack, DTA %>" DataFormatString="{0:N2}" />
            <asp:BoundField DataField="IVA" HeaderText="<%$ Resources:SupplyTrack, IVA %>" DataFormatString="{0:N2}" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, WebIVA %>" DataField="WebIVA" DataFormatString="{0:N2}" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, BrimelorIVA %>" DataField="BrimelorIVA" DataFormatString="{0:N2}" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, TotalContributions %>" DataField="TotalContribuciones" DataFormatString="{0:N2}" />
            <asp:BoundField DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
        </Columns>
    </asp:GridView>
    <asp:GridView ID="grdRectificaciones" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patente %>" />
            <asp:BoundField DataField="Pedimento" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" />
            <asp:BoundField DataField="SeccionAduanera" HeaderText="<%$ Resources:SupplyTrack, CustomsSectio %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, PreviousCustomsPatent %>" DataField="PatenteAduanalAnterior" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, PreviousPedimento %>" DataField="PedimentoAnterior" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, PreviousCustomsSection %>" DataField="SeccionAduaneraAnterior" />
            <asp:BoundField DataField="FechaPagoReal" HeaderText="<%$ Resources:SupplyTrack, ActualPaymentDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="IVA" HeaderText="<%$ Resources:SupplyTrack, IVA %>" DataFormatString="{0:N2}" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblSumIVAGLOSAWeb" runat="server" /><br />
    <asp:Label ID="lblSumIVAML" runat="server" />
</asp:Content>
