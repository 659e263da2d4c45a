<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_InventoryDashboard" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pag_InventoryDashboard (module 02): the stock of a part of a supplier (0) or a model of a customer (1) at the
     locations of an entity, then at one location by WMS status (a location's link posts btnShowDashboardLocation with
     "location,part,supplier,series,index"). Each search box must have found its object (the validators compare its
     id with 0). The main chart keeps its points in the view state, whose pie slice the drill-down explodes; the
     dashboard's div starts shown, as Mono does not keep from one postback to the next the removal of a hiding style. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <script type="text/javascript">function CollapsableClick() { }
        // Full screen: the page opened again with the filters the code reads from the query string (those found).
        function openFullScreen() {
            var url = location.pathname + '?fullscreen=1&IsPart=' + document.getElementById('<%= rblPartSupplierModelCustomer.ClientID %>_0').checked;
            var ids = { IdSupplierCustomer: '<%= seSupplierCustomer.ClientID %>', IdPartModel: '<%= spmPartModel.ClientID %>', IdEntity: '<%= seEntity.ClientID %>' };
            for (var name in ids) { var id = document.getElementById(ids[name] + '_hdnObjectId').value; if (parseInt(id, 10) > 0) url += '&' + name + '=' + id; }
            location.href = url;
        }
    </script>
    <h1 id="h1" runat="server"></h1>
    <asp:Button ID="btnClearFields" runat="server" Text="X" OnClick="btnClearFields_Click" CausesValidation="false" />
    <input type="button" id="btnFullScreen" value="<%$ Resources:SupplyTrack, FullScreen %>" runat="server" onclick="openFullScreen();" />
    <input type="button" id="btnExitFullScreen" value="<%$ Resources:SupplyTrack, ExitFullScreen %>" runat="server" visible="false" onclick="location.href = location.pathname;" />
    <asp:UpdatePanel ID="udpPartSupplierModelCustomer" runat="server"><ContentTemplate>
        <asp:RadioButtonList ID="rblPartSupplierModelCustomer" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblPartSupplierModelCustomer_SelectedIndexChanged">
            <asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, PartSupplier %>" />
            <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, ModelCustomer %>" />
        </asp:RadioButtonList>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpSupplierCustomer" runat="server"><ContentTemplate>
        <uc:SupplyTrackSearchEntity ID="seSupplierCustomer" runat="server" OnValidated="seSupplierCustomer_Validated" OnCleared="seSupplierCustomer_Cleared" />
        <asp:CompareValidator ID="cmvSupplierCustomer" runat="server" ControlToValidate="seSupplierCustomer$hdnObjectId" Operator="GreaterThan" ValueToCompare="0" Type="Integer" Text="*" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpPartModel" runat="server"><ContentTemplate>
        <uc:SupplyTrackSearchPartModel ID="spmPartModel" runat="server" OnValidated="spmPartModel_Validated" />
        <asp:CompareValidator ID="cmvPartModel" runat="server" ControlToValidate="spmPartModel$hdnObjectId" Operator="GreaterThan" ValueToCompare="0" Type="Integer" Text="*" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpEntity" runat="server"><ContentTemplate>
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Entity %>" /> <uc:SupplyTrackSearchEntity ID="seEntity" runat="server" />
        <asp:CompareValidator ID="cmvEntity" runat="server" ControlToValidate="seEntity$hdnObjectId" Operator="GreaterThan" ValueToCompare="0" Type="Integer" Text="*" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnUpdate" runat="server" Text="OK" OnClick="btnUpdate_Click" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate><asp:Label ID="lblMessages" runat="server" /></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpDashboard" runat="server"><ContentTemplate>
    <div id="divDashboard" runat="server">
        <asp:Panel ID="pnlMainDashboard" runat="server">
            <asp:UpdatePanel ID="udpMainDashboard" runat="server"><ContentTemplate>
                <div id="divMainDashboardTitle" runat="server"></div>
                <dundcharwebc:Chart ID="crtMainDashboard" runat="server" EnableViewState="true" />
                <asp:HiddenField ID="hdnPreviousExplodedIndex" runat="server" Value="-1" />
            </ContentTemplate></asp:UpdatePanel>
            <asp:UpdatePanel ID="udpDashboardGeneralGrid" runat="server"><ContentTemplate>
                <asp:GridView ID="grdDashboardGeneral" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdDashboardGeneral_RowDataBound">
                    <Columns>
                        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, LocationNumber %>"><ItemTemplate><a id="aLocation" runat="server" href="#"><%# Eval("LocationNumber") %></a></ItemTemplate></asp:TemplateField>
                        <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, LocationDescription %>" DataField="LocationDescription" />
                        <asp:BoundField DataField="Stock" HeaderText="<%$ Resources:SupplyTrack, Stock %>" DataFormatString="{0:N3}" />
                        <asp:BoundField DataField="CUM" HeaderText="<%$ Resources:SupplyTrack, CUM %>" />
                    </Columns>
                </asp:GridView>
            </ContentTemplate></asp:UpdatePanel>
        </asp:Panel>
        <ajax:DropShadowExtender ID="dseMainDashboard" runat="server" TargetControlID="pnlMainDashboard" />
        <asp:Panel ID="pnlDashboardLocation" runat="server">
            <asp:UpdatePanel ID="udpDashboardLocation" runat="server"><ContentTemplate>
                <div id="divDashboardLocationTitle" runat="server"></div>
                <dundcharwebc:Chart ID="crtDashboardLocation" runat="server" />
            </ContentTemplate></asp:UpdatePanel>
            <asp:UpdatePanel ID="udbDashboardLocationGrid" runat="server"><ContentTemplate>
                <asp:GridView ID="grdDashboardLocation" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:BoundField DataField="StatusWMS" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
                        <asp:BoundField DataField="Stock" HeaderText="<%$ Resources:SupplyTrack, Stock %>" DataFormatString="{0:N3}" />
                        <asp:BoundField DataField="CUM" HeaderText="<%$ Resources:SupplyTrack, CUM %>" />
                    </Columns>
                </asp:GridView>
            </ContentTemplate></asp:UpdatePanel>
        </asp:Panel>
        <ajax:DropShadowExtender ID="dseDashboardLocation" runat="server" TargetControlID="pnlDashboardLocation" />
        <asp:Button ID="btnShowDashboardLocation" runat="server" OnClick="btnShowDashboardLocation_Click" CausesValidation="false" style="display: none" />
    </div>
    </ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="pnlPopup" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
</asp:Content>
