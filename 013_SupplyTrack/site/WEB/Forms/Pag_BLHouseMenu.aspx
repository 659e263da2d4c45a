<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_BLHouseMenu" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <div id="h1Title" runat="server"></div>
    <asp:Button ID="ButtonNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="ButtonNuevo_Click" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:UpdatePanel ID="udpSearchControls" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpDocumentSearchType" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentSearchType %>" /> <asp:RadioButtonList ID="rblDocumentSearchType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblDocumentSearchType_SelectedIndexChanged">
        <asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, BLNumber %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, BLMasterNumber %>" />
    </asp:RadioButtonList>
    <asp:UpdatePanel ID="udpNumberText" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblNumber" runat="server" />
    <asp:TextBox ID="txtNumber" runat="server" />
    <asp:UpdatePanel ID="udpTransportSupplier" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSupplier %>" /> <uc:SupplyTrackSearchEntity ID="seTransportSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="ddlTransportType" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:UpdatePanel ID="udpResults" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblResultGrids" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdTransportDocuments" runat="server" AutoGenerateColumns="false" DataSource="<%# TransportDocuments %>" OnRowCommand="grdResults_RowCommand" OnRowDataBound="grdTransportDocuments_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, WayBillNumber %>"><ItemTemplate><a id="aNumber" runat="server" href="#"><%# Eval("Guia1") %></a></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="ProveedorTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportSupplier %>" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lkbUpdate" runat="server" CommandName="UpdateBL" CommandArgument='<%# Eval("IdDocumentoTransporte") %>' Text="<%$ Resources:SupplyTrack, Edit %>" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:GridView ID="grdBLMaster" runat="server" AutoGenerateColumns="false" DataSource="<%# BLMasters %>" OnRowCommand="grdResults_RowCommand" OnRowDataBound="grdBLMaster_RowDataBound">
        <Columns>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:LinkButton ID="lkbSelect" runat="server" CommandName="SelectBLMaster" CommandArgument='<%# Eval("IdBLMaster") %>' Text="<%$ Resources:SupplyTrack, Select %>" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, BLMasterNumber %>"><ItemTemplate><a id="aNumber" runat="server"><%# Eval("BLMasterNumber") %></a></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lkbUpdate" runat="server" CommandName="UpdateBLMaster" CommandArgument='<%# Eval("IdBLMaster") %>' Text="<%$ Resources:SupplyTrack, Edit %>" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="CarrierName" HeaderText="<%$ Resources:SupplyTrack, CarrierName %>" />
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnBL" Text="BL" runat="server" OnClientClick="return false;" /><dramflyo:Flyout ID="flyoutLstBls" runat="server">
                <asp:GridView ID="grdFlyOutBL" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstBL") %>' OnRowDataBound="grdFlyOutBL_RowDataBound">
                    <Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, WaybillHeader %>"><ItemTemplate><asp:LinkButton ID="lkbDocument" runat="server" Text='<%# Eval("Guia1") %>' /></ItemTemplate></asp:TemplateField></Columns>
                </asp:GridView></dramflyo:Flyout></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <dramwind:Window ID="wdwUpdateBL" runat="server">
    <asp:UpdatePanel ID="udpTransportDocumentData" runat="server"><ContentTemplate>
    <uc:SupplyTrackSearchEntity ID="seNewTransportSupplier" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Carrier %>" OnValidated="seNewTransportSupplier_Validated" OnCleared="seNewTransportSupplier_Cleared" />
    <asp:HiddenField ID="hdnIdLogisticRoute" runat="server" />
    <asp:HiddenField ID="hdnIdTransportDocument" runat="server" />
    <asp:HiddenField ID="hdnIdBLCurrency" runat="server" />
    <asp:CompareValidator ID="cmvTransportSupplier" runat="server" ControlToValidate="ddlTransportType" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:UpdatePanel ID="udpWindowMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblWindowMessages" runat="server" />
    <asp:UpdatePanel ID="udpEquipments" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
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
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <input type="button" id="btnCancel" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    </dramwind:Window>
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:Panel ID="Temp" runat="server" />
<script type="text/javascript">
function attachFlyoutBls(button, flyout) { cambia_hover(button, flyout); }
</script>
</asp:Content>
