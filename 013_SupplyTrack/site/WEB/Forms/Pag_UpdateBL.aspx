<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_UpdateBL" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentSearchType %>" /> <asp:RadioButtonList ID="rblDocumentSearchType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblDocumentSearchType_SelectedIndexChanged">
        <asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, BLNumber %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, BLMasterNumber %>" />
    </asp:RadioButtonList>
    <asp:Label ID="lblNumber" runat="server" />
    <asp:TextBox ID="txtNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSupplier %>" /> <uc:SupplyTrackSearchEntity ID="seTransportSupplier" runat="server" Type="TransportSupplier" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="ddlTransportType" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="" /></asp:DropDownList>
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" Text="<%$ Resources:SupplyTrack, Search %>" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:UpdatePanel ID="udpResults" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <table id="tblResultGrids" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdTransportDocuments" runat="server" AutoGenerateColumns="false" DataSource="<%# TransportDocuments %>" OnRowCommand="grdResults_RowCommand" OnRowDataBound="grdTransportDocuments_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TransportDocument %>"><ItemTemplate><a id="aNumber" runat="server" href="#"><%# Eval("Guia1") %></a></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="ProveedorTransporte" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" />
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnUpdateBL" runat="server" CommandName="UpdateBL" CommandArgument='<%# Eval("IdDocumentoTransporte") %>' Text="<%$ Resources:SupplyTrack, Update %>" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:GridView ID="grdBLMaster" runat="server" AutoGenerateColumns="false" DataSource="<%# BLMasters %>" Visible="false" OnRowCommand="grdResults_RowCommand" OnRowDataBound="grdBLMaster_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, BLMasterNumber %>"><ItemTemplate><a id="aNumber" runat="server" href="#"><%# Eval("BLMasterNumber") %></a><asp:Button ID="btnBL" Text="BL" runat="server" OnClientClick="return false;" /><asp:Panel ID="pnlBL" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnUpdateBLMaster" runat="server" CommandName="UpdateBLMaster" CommandArgument='<%# Eval("IdBLMaster") %>' Text="<%$ Resources:SupplyTrack, Update %>" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
    <dramwind:Window ID="wdwUpdateBL" runat="server">
        <asp:UpdatePanel ID="udpTransportDocumentData" runat="server"><ContentTemplate>
        <asp:HiddenField ID="hdnIdBLCurrency" runat="server" />
        <asp:HiddenField ID="hdnIdLogisticRoute" runat="server" />
        <asp:HiddenField ID="hdnIdTransportDocument" runat="server" />
        <uc:SupplyTrackSearchEntity ID="seNewTransportSupplier" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Carrier %>" Type="TransportSupplier" OnValidated="seNewTransportSupplier_Validated" OnCleared="seNewTransportSupplier_Cleared" />
        <asp:Label ID="lblWindowMessages" runat="server" />
        <asp:GridView ID="grdEquipments" runat="server" AutoGenerateColumns="false" DataSource="<%# EditingEquipments %>" OnRowDataBound="grdEquipments_RowDataBound">
            <Columns>
                <asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
                <asp:BoundField DataField="EquipmentType" HeaderText="<%$ Resources:SupplyTrack, EquipmentType %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, QuotationNumber %>"><ItemTemplate><asp:DropDownList ID="ddlQuotation" runat="server" AutoPostBack="true" AppendDataBoundItems="true" DataSource='<%# Eval("LstTabulador") %>' DataTextField="NumReferencia" DataValueField="IdTabulador" OnSelectedIndexChanged="ddlQuotation_SelectedIndexChanged"><asp:ListItem Value="-1" Text="" /></asp:DropDownList><input type="button" id="btnSearchQuotation" runat="server" value="..." /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="Freight" HeaderText="<%$ Resources:SupplyTrack, Freight %>" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="Difference" HeaderText="<%$ Resources:SupplyTrack, Difference %>" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="TotalAmount" HeaderText="<%$ Resources:SupplyTrack, Total %>" DataFormatString="{0:N2}" />
            </Columns>
        </asp:GridView>
        <asp:UpdatePanel ID="udpSurcharges" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <asp:GridView ID="grdSurcharges" runat="server" AutoGenerateColumns="false" DataSource="<%# EditingSurcharges %>" OnRowDataBound="grdSurcharges_RowDataBound">
            <Columns>
                <asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
                <asp:BoundField DataField="ServiceType" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
                <asp:BoundField DataField="Monto" HeaderText="<%$ Resources:SupplyTrack, Amount %>" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="OriginalQuantity" HeaderText="<%$ Resources:SupplyTrack, CantOriginal %>" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="MontoOriginal" HeaderText="<%$ Resources:SupplyTrack, OriginalAmount %>" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="EstimatedTotal" HeaderText="<%$ Resources:SupplyTrack, EstimatedTotal %>" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="IdCargoExtraDocumento" Visible="false" />
                <asp:BoundField DataField="IdPackingList" Visible="false" />
                <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" DataFormatString="{0:N2}" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" Text="<%$ Resources:SupplyTrack, Apply %>" />
        </ContentTemplate></asp:UpdatePanel>
    </dramwind:Window>
</asp:Content>
