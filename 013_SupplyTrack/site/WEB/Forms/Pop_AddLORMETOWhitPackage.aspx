<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddLORMETOWhitPackage" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpAddLORMETO" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:HiddenField ID="idRelReceptionPackageContent" runat="server" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblPartModel" runat="server" />
    <asp:Label ID="lblPartModelData" runat="server" />
    <asp:Label ID="lblType" runat="server" />
    <asp:RadioButton ID="rdbLORMETO" runat="server" AutoPostBack="true" OnCheckedChanged="rdbLORMETO_CheckedChanged" />
    <asp:RadioButton ID="rdbPPM" runat="server" AutoPostBack="true" OnCheckedChanged="rdbPPM_CheckedChanged" />
    <asp:Label ID="lblDescription" runat="server" />
    <asp:Label ID="lblDescriptionData" runat="server" />
    <asp:Label ID="lblReason" runat="server" />
    <webc:DropDownListEx ID="cmbReason" runat="server" />
    <asp:RequiredFieldValidator ID="rfvReason" runat="server" ControlToValidate="txtComments" Text="*" />
    <asp:Label ID="lblAmountShipped" runat="server" />
    <asp:Label ID="lblAmountShippedData" runat="server" />
    <asp:Label ID="lblComments" runat="server" />
    <asp:TextBox ID="txtComments" runat="server" />
    <asp:Label ID="lblDifference" runat="server" />
    <asp:Label ID="lblDifferenceData" runat="server" />
    <asp:Label ID="lblAmountJustify" runat="server" />
    <asp:Label ID="lblAmountJustifyData" runat="server" />
    <asp:Label ID="lblEquipmentReceived" runat="server" />
    <asp:GridView ID="grdMerchandise" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdMerchandise_RowDataBound">
        <Columns><asp:BoundField DataField="IdPackageIdentifier" /><asp:BoundField DataField="IdPackingListDetail" /><asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" /><asp:BoundField DataField="PackageType" HeaderText="<%$ Resources:SupplyTrack, PackageType %>" /><asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" /><asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" /><asp:BoundField DataField="CUM" HeaderText="<%$ Resources:SupplyTrack, CUM %>" />
            <asp:TemplateField><ItemTemplate><table id="tblForward" runat="server"><tr><td><asp:CheckBox ID="chkForward" runat="server" /></td></tr></table>
                <asp:GridView ID="grdSerialNumber" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstRelPackageIdentifierSerialNumber") %>'>
                    <Columns><asp:BoundField Visible="false" DataField="IdSerialNumber" /><asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSerial" runat="server" AutoPostBack="true" OnCheckedChanged="chkSerial_CheckedChanged" /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="SerialNumber" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" /><asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Forward %>" /> <asp:CheckBox ID="chkForward" runat="server" /></ItemTemplate></asp:TemplateField></Columns>
                </asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Difference %>" /> <asp:TextBox ID="txtGrdDifference" runat="server" /></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Label ID="lblEquipmentInTransit" runat="server" />
    <asp:GridView ID="grdLORMETO" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdLORMETO_RowDataBound">
        <Columns><asp:BoundField DataField="IdPackageIdentifier" /><asp:BoundField DataField="IdPackingListDetail" /><asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" /><asp:BoundField DataField="PackageType" HeaderText="<%$ Resources:SupplyTrack, PackageType %>" /><asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" /><asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" /><asp:BoundField DataField="CUM" HeaderText="<%$ Resources:SupplyTrack, CUM %>" />
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdSerialNumber" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstLORMETO") %>'>
                <Columns><asp:BoundField Visible="false" DataField="IdLORMETO" /><asp:BoundField DataField="SerialNumber" /><asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" /><asp:BoundField DataField="Reason" /><asp:BoundField DataField="Remarks" HeaderText="<%$ Resources:SupplyTrack, Observations %>" /><asp:TemplateField><ItemTemplate><%# GetGlobalResourceObject("SupplyTrack", true.Equals(Eval("Forward")) ? "Yes" : "No") %></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkDelete" runat="server" /></ItemTemplate></asp:TemplateField></Columns>
            </asp:GridView></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <asp:Label ID="lblExceptions" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
