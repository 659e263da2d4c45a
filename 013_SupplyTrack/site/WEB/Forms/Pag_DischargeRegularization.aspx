<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_DischargeRegularization" %>
<%-- Pag_DischargeRegularization (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="upResult1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Label ID="lblRegForm" runat="server" />
    <asp:TextBox ID="txtRegCustoms" runat="server" />
    <asp:TextBox ID="txtRegDocument" runat="server" />
    <asp:TextBox ID="txtRegPatent" runat="server" />
    <asp:Label ID="lblIRegInvoice" runat="server" />
    <asp:TextBox ID="txtRegInvoice" runat="server" />
    <asp:Label ID="lblRegCode" runat="server" />
    <asp:DropDownList ID="txtRegCode" runat="server" />
    <asp:Label ID="lblRegHTSCode" runat="server" />
    <asp:TextBox ID="txtRegHTSCode" runat="server" />
    <asp:Label ID="lblRegPart" runat="server" />
    <asp:TextBox ID="txtRegPart" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:GridView ID="grdRegItems" runat="server" AutoGenerateColumns="true" />
    <asp:UpdatePanel ID="upResult2" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tableDetails" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblMode" runat="server" />
    <asp:RadioButton ID="rdbResModeWaste" runat="server" />
    <asp:RadioButton ID="rdbResModeSales" runat="server" />
    <asp:RadioButton ID="rdbResModeProof" runat="server" />
    <asp:Label ID="lblResImportForm" runat="server" />
    <asp:TextBox ID="txtResImportCustoms" runat="server" />
    <asp:TextBox ID="txtResImportDocument" runat="server" />
    <asp:TextBox ID="txtResImportPatent" runat="server" />
    <asp:Label ID="lblResSalesInvoice" runat="server" />
    <asp:TextBox ID="txtResSalesInvoice" runat="server" />
    <asp:Label ID="lblResImportCode" runat="server" />
    <asp:DropDownList ID="ddlResImportCode" runat="server" />
    <asp:Label ID="lblResExportForm" runat="server" />
    <asp:TextBox ID="txtResExportCustoms" runat="server" />
    <asp:TextBox ID="txtResExportDocument" runat="server" />
    <asp:TextBox ID="txtResExportPatent" runat="server" />
    <asp:Label ID="lblResPart" runat="server" />
    <asp:TextBox ID="txtResPart" runat="server" />
    <asp:Label ID="lblResTransferProof" runat="server" />
    <asp:TextBox ID="txtResTransferProof" runat="server" />
    <asp:Button ID="btnResSearch" runat="server" />
    <asp:GridView ID="grdResItems" runat="server" AutoGenerateColumns="true" />
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
</asp:Content>
