<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddLORMETO" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpAddLORMETO" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:HiddenField ID="idReceptionDetail" runat="server" />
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
        <Columns><asp:BoundField DataField="IdReceptionDetail" /><asp:BoundField DataField="IdPackingListDetail" /><asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" /><asp:BoundField DataField="ShippedQuantity" /><asp:BoundField DataField="UMC" />
            <asp:TemplateField><ItemTemplate><table id="tblForward" runat="server"><tr><td><asp:DropDownList ID="cmbForward" runat="server" /></td></tr></table>
                <asp:GridView ID="grdSerialNumber" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstRPISerialNumber") %>' OnRowDataBound="grdSerialNumber_RowDataBound">
                    <Columns><asp:BoundField Visible="false" DataField="IdSerialNumber" /><asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSerial" runat="server" AutoPostBack="true" OnCheckedChanged="chkSerial_CheckedChanged" /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="SerialNumber" HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>" /><asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Forwarder %>" /> <asp:DropDownList ID="cmbForward" runat="server" /></ItemTemplate></asp:TemplateField></Columns>
                </asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MerchandiseStatus %>" /> <asp:DropDownList ID="cmbStatusMerchandise" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbStatusMerchandise_SelectedIndexChanged" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Difference %>" /> <asp:TextBox ID="txtGrdDifference" runat="server" /></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Label ID="lblEquipmentInTransit" runat="server" />
    <asp:GridView ID="grdLORMETO" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdLORMETO_RowDataBound">
        <Columns><asp:BoundField DataField="IdReceptionDetail" /><asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" /><asp:BoundField DataField="ShippedQuantity" /><asp:BoundField DataField="UMC" />
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdSerialNumber" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstLORMETO") %>'>
                <Columns><asp:BoundField Visible="false" DataField="IdLORMETO" /><asp:BoundField DataField="SerialNumber" /><asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" /><asp:BoundField DataField="Reason" /><asp:BoundField DataField="Remarks" HeaderText="<%$ Resources:SupplyTrack, Observations %>" /><asp:TemplateField><ItemTemplate><%# GetGlobalResourceObject("SupplyTrack", true.Equals(Eval("Forward")) ? "Yes" : "No") %></ItemTemplate></asp:TemplateField><asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkDelete" runat="server" /></ItemTemplate></asp:TemplateField></Columns>
            </asp:GridView></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
    <asp:Label ID="lblExceptions" runat="server" />
</asp:Content>
