<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_LandedCostConcept" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_LandedCostConcept (module 19): the plainest markup binding the controls and handlers its code-behind uses. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:RadioButton ID="rdbByConcept" runat="server" />
    <asp:RadioButton ID="rdbByDocument" runat="server" OnCheckedChanged="rdbByDocument_CheckedChanged" />
    <asp:RadioButton ID="rdbInvoiceLevel" runat="server" OnCheckedChanged="rdbInvoiceLevel_CheckedChanged" />
    <asp:RadioButton ID="rdbPartLevel" runat="server" OnCheckedChanged="rdbPartLevel_CheckedChanged" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:GridView ID="grdFreightAnalysis" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdFreightAnalysis_RowDataBound" />
    <asp:GridView ID="grdInvoiceDetails" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdInvoiceDetails_RowDataBound" />
    <asp:GridView ID="grdInvoiceLevel" runat="server" AutoGenerateColumns="true" OnPreRender="grdInvoiceLevel_PreRender" OnRowDataBound="grdInvoiceLevel_RowDataBound" />
    <table id="tblInvoiceLevel" runat="server"><tr><td></td></tr></table>
    <table id="tblPartLevel" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblErrors" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <asp:UpdatePanel ID="updLandedCost" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="updOptions" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
</asp:Content>
