<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_OrderShipmentStatus" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- Pag_OrderShipmentStatus (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="ClearFields_Click" />
    <asp:Label ID="lblCompany" runat="server" />
    <asp:Label ID="lblCompanyName" runat="server" />
    <asp:Label ID="lblOrderNumber" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="txtOrdenNumber" runat="server" WebServiceType="SaleOrder" />
    <asp:Label ID="lblCustomer" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customers %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtCustomers" runat="server" WebServiceType="Customer" />
    <asp:Label ID="lblOrderDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDate %>" /> <asp:TextBox ID="dtpOrderDateFrom" runat="server" />
    <dramcale:Calendar ID="calOrderDateFrom" runat="server" DatePickerMode="true" TextBoxId="dtpOrderDateFrom" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajaxToolkit:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="dtpOrderDateFrom" Mask="99/99/9999" MaskType="Date" />
    <ajaxToolkit:MaskedEditValidator ID="mevOrderDateFrom" runat="server" ControlExtender="meeDate" ControlToValidate="dtpOrderDateFrom" Text="*" />
    <asp:Label ID="lblTo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="dtpOrderDateTo" runat="server" />
    <dramcale:Calendar ID="calOrderDateTo" runat="server" DatePickerMode="true" TextBoxId="dtpOrderDateTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajaxToolkit:MaskedEditExtender ID="meeFechaFinal" runat="server" TargetControlID="dtpOrderDateTo" Mask="99/99/9999" MaskType="Date" />
    <asp:CompareValidator ID="compFechaFinal" runat="server" ControlToValidate="dtpOrderDateTo" ControlToCompare="dtpOrderDateFrom" Operator="GreaterThanEqual" Type="Date" Text="*" />
    <ajaxToolkit:MaskedEditValidator ID="mevFechaFinal" runat="server" ControlExtender="meeFechaFinal" ControlToValidate="dtpOrderDateTo" Text="*" />
    <asp:Label ID="lblShipmentStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentStatus %>" /> <asp:TextBox ID="txtShipmentstatus" runat="server" />
    <asp:Label ID="lblModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtModel" runat="server" WebServiceType="PartModel" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="Search_Click" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Label ID="lblRecordsFound" runat="server" />
    <asp:GridView ID="grdOrders" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnRowUpdating="grdOrders_RowUpdating" OnRowEditing="grdOrders_RowEditing" OnRowCancelingEdit="grdOrders_RowCancelingEdit" OnRowDataBound="grdOrders_RowDataBound" OnPageIndexChanging="grdOrders_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>"><ItemTemplate><asp:Label ID="lblIdOrderDetail" runat="server" Text='<%# Eval("IdOrderDetail") %>' Style="display:none" /><asp:LinkButton ID="lkbOrden" runat="server" Text='<%# Eval("NumeroOrden") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Customer %>"><ItemTemplate><asp:LinkButton ID="lkbCustom" runat="server" Text='<%# Eval("NumEntidad") + " / " + Eval("RazonSocialEnt") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Status %>"><ItemTemplate><asp:Label ID="lblShipment" runat="server" Text='<%# Eval("FlexField1") %>' /></ItemTemplate><EditItemTemplate><asp:DropDownList ID="lstShipment" runat="server" /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartNumber %>"><ItemTemplate><asp:LinkButton ID="lkbNumParte" runat="server" Text='<%# Eval("NumParte") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, Description %>" ReadOnly="true" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><asp:Label ID="lblOrderedQ" runat="server" Text='<%# Eval("CantidadOrden") %>' /></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtOrderedQ" runat="server" Text='<%# Eval("CantidadOrden") %>' /></EditItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="NombreUM" HeaderText="<%$ Resources:SupplyTrack, UnitOfMeasure %>" ReadOnly="true" />
            <asp:CommandField ShowEditButton="true" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
