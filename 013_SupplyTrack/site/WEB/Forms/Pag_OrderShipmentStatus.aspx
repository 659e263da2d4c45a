<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_OrderShipmentStatus" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- Pag_OrderShipmentStatus (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClearFields" runat="server" />
    <asp:Label ID="lblCompany" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lblOrderNumber" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtOrdenNumber" runat="server" />
    <asp:Label ID="lblCustomer" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtCustomers" runat="server" />
    <asp:Label ID="lblOrderDate" runat="server" />
    <asp:TextBox ID="dtpOrderDateFrom" runat="server" />
    <dramcale:Calendar ID="calOrderDateFrom" runat="server" />
    <ajaxToolkit:MaskedEditExtender ID="meeDate" runat="server" />
    <ajaxToolkit:MaskedEditValidator ID="mevOrderDateFrom" runat="server" />
    <asp:Label ID="lblTo" runat="server" />
    <asp:TextBox ID="dtpOrderDateTo" runat="server" />
    <dramcale:Calendar ID="calOrderDateTo" runat="server" />
    <ajaxToolkit:MaskedEditExtender ID="meeFechaFinal" runat="server" />
    <asp:CompareValidator ID="compFechaFinal" runat="server" ControlToValidate="dtpOrderDateTo" Operator="DataTypeCheck" Type="String" />
    <ajaxToolkit:MaskedEditValidator ID="mevFechaFinal" runat="server" />
    <asp:Label ID="lblShipmentStatus" runat="server" />
    <asp:TextBox ID="txtShipmentstatus" runat="server" />
    <asp:Label ID="lblModel" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtModel" runat="server" />
    <asp:Button ID="btnSearch" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Label ID="lblRecordsFound" runat="server" />
    <asp:GridView ID="grdOrders" runat="server" AutoGenerateColumns="true" OnRowUpdating="grdOrders_RowUpdating" OnRowEditing="grdOrders_RowEditing" OnRowCancelingEdit="grdOrders_RowCancelingEdit" OnRowDataBound="grdOrders_RowDataBound" OnPageIndexChanging="grdOrders_PageIndexChanging" />
</asp:Content>
