<%-- Screen report: the data the reports page left in the session, as a table and a chart (popup of Formas/Reportes.aspx). --%>
<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.Pag_ScreenReport" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Label ID="lbRankDate" runat="server" />
    <div id="dvImage" runat="server"></div>
    <img id="image" runat="server" alt="" />
    <table><tr id="trHeader" runat="server"><td></td></tr></table>
    <table><tr id="trHeaderField1" runat="server"><td></td></tr></table>
    <table><tr><td id="tdHeaderField1" runat="server"></td></tr></table>
    <asp:Label ID="lblHeaderField1" runat="server" />
    <table><tr><td id="tdValueHeaderField1" runat="server"></td></tr></table>
    <asp:Label ID="lblValueHeaderField1" runat="server" />
    <table><tr id="trHeaderField2" runat="server"><td></td></tr></table>
    <table><tr><td id="tdHeaderField2" runat="server"></td></tr></table>
    <asp:Label ID="lblHeaderField2" runat="server" />
    <table><tr><td id="tdValueHeaderField2" runat="server"></td></tr></table>
    <asp:Label ID="lblValueHeaderField2" runat="server" />
    <table><tr id="trHeaderField3" runat="server"><td></td></tr></table>
    <table><tr><td id="tdHeaderField3" runat="server"></td></tr></table>
    <asp:Label ID="lblHeaderField3" runat="server" />
    <table><tr><td id="tdValueHeaderField3" runat="server"></td></tr></table>
    <asp:Label ID="lblValueHeaderField3" runat="server" />
    <table><tr id="trHeaderField4" runat="server"><td></td></tr></table>
    <table><tr><td id="tdHeaderField4" runat="server"></td></tr></table>
    <asp:Label ID="lblHeaderField4" runat="server" />
    <table><tr><td id="tdValueHeaderField4" runat="server"></td></tr></table>
    <asp:Label ID="lblValueHeaderField4" runat="server" />
    <table><tr id="trHeaderField5" runat="server"><td></td></tr></table>
    <table><tr><td id="tdHeaderField5" runat="server"></td></tr></table>
    <asp:Label ID="lblHeaderField5" runat="server" />
    <table><tr><td id="tdValueHeaderField5" runat="server"></td></tr></table>
    <asp:Label ID="lblValueHeaderField5" runat="server" />
    <table><tr id="trHeaderField6and7" runat="server"><td></td></tr></table>
    <table id="tableField6and7" runat="server"><tr><td></td></tr></table>
    <table><tr><td id="tdHeaderField6" runat="server"></td></tr></table>
    <asp:Label ID="lblHeaderField6" runat="server" />
    <table><tr><td id="tdValueHeaderField6" runat="server"></td></tr></table>
    <asp:Label ID="lblValueHeaderField6" runat="server" />
    <table><tr><td id="tdHeaderField7" runat="server"></td></tr></table>
    <asp:Label ID="lblHeaderField7" runat="server" />
    <table><tr><td id="tdValueHeaderField7" runat="server"></td></tr></table>
    <asp:Label ID="lblValueHeaderField7" runat="server" />
    <div id="dvGraph" runat="server"></div>
    <table id="tblGraphData" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdGraphData" runat="server" AutoGenerateColumns="true" OnRowCreated="grdGraphData_RowCreated" OnRowDataBound="grdGraphData_RowDataBound" />
    <dundcharwebc:Chart ID="chartReport" runat="server" />
    <asp:Panel ID="pnlGridView" runat="server" />
    <asp:GridView ID="grdReport" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdReport_RowDataBound" />
</asp:Content>
