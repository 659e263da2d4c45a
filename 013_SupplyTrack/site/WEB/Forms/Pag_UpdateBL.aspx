<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_UpdateBL" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:DropDownList ID="ddlTransportType" runat="server" />
    <asp:GridView ID="grdBLMaster" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdBLMaster_RowDataBound" />
    <asp:GridView ID="grdEquipments" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdEquipments_RowDataBound" />
    <asp:GridView ID="grdSurcharges" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdSurcharges_RowDataBound" />
    <asp:GridView ID="grdTransportDocuments" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdTransportDocuments_RowDataBound" />
    <asp:HiddenField ID="hdnIdBLCurrency" runat="server" />
    <asp:HiddenField ID="hdnIdLogisticRoute" runat="server" />
    <asp:HiddenField ID="hdnIdTransportDocument" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblNumber" runat="server" />
    <asp:Label ID="lblWindowMessages" runat="server" />
    <asp:RadioButtonList ID="rblDocumentSearchType" runat="server" OnSelectedIndexChanged="rblDocumentSearchType_SelectedIndexChanged" />
    <uc:SupplyTrackSearchEntity ID="seNewTransportSupplier" runat="server" OnCleared="seNewTransportSupplier_Cleared" />
    <uc:SupplyTrackSearchEntity ID="seTransportSupplier" runat="server" />
    <table id="tblResultGrids" runat="server"><tr><td></td></tr></table>
    <asp:TextBox ID="txtNumber" runat="server" />
    <asp:UpdatePanel ID="udpResults" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpSurcharges" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
</asp:Content>
