<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MaxMinConsole" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchYMSReception" Src="~/WEB/UserControls/SupplyTrackSearchYMSReception.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchWMSReception" Src="~/WEB/UserControls/SupplyTrackSearchWMSReception.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBL" Src="~/WEB/UserControls/SupplyTrackSearchBL.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackGridViewPager" Src="~/WEB/UserControls/SupplyTrackGridViewPager.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramcomb" Namespace="DrameTec.Combobox" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="dg" Namespace="Dundas.Gauges.WebControl" Assembly="Dundas.Gauges.WebControl" %>
<%-- Pag_MaxMinConsole (module 09): the max/min console: each configured location's stock (on hand, YMS, in transit)
     against its minimum, maximum and safety stock (a gauge; status 0-3 colours the stock), with the last merchandise
     request (required and confirmed quantity) and the last delivery (grdConsole2, row by row beside grdConsole1). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpClearFields" runat="server"><ContentTemplate>
        <asp:Button ID="btnClearFields" runat="server" Text="X" OnClick="btnClearFields_Click" CausesValidation="false" />
        <asp:Button ID="btnFullScreen" runat="server" Text="[ ]" OnClick="btnFullScreen_Click" CausesValidation="false" />
        <input type="button" id="btnExitFullScreen" runat="server" value="X" onclick="window.close();" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate>
        <asp:Label ID="lblMessage" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <table>
        <tr><td></td><td>
            <asp:UpdatePanel ID="udpOptions" runat="server"><ContentTemplate>
                <asp:RadioButtonList ID="rblOptions" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblOptions_SelectedIndexChanged" />
            </ContentTemplate></asp:UpdatePanel>
        </td></tr>
        <tr><td></td><td><asp:UpdatePanel ID="udpPartModelSearch" runat="server"><ContentTemplate><uc:SupplyTrackSearchPartModel ID="searchPartModelNo" runat="server" /></ContentTemplate></asp:UpdatePanel></td></tr>
        <tr><td></td><td><asp:UpdatePanel ID="udpSupplier" runat="server"><ContentTemplate><uc:SupplyTrackSearchEntity ID="searchSupplier" runat="server" /></ContentTemplate></asp:UpdatePanel></td></tr>
        <tr><td></td><td><asp:UpdatePanel ID="udpDestinationLocation" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationLocation %>" /> <uc:SupplyTrackSearchLocation ID="searchDestinationLocation" runat="server" /></ContentTemplate></asp:UpdatePanel></td></tr>
        <tr><td></td><td><asp:UpdatePanel ID="udpLastYMS" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LastYMSReception %>" /> <uc:SupplyTrackSearchYMSReception ID="searchLastYMS" runat="server" /></ContentTemplate></asp:UpdatePanel></td></tr>
        <tr><td></td><td><asp:UpdatePanel ID="udpNextInvoice" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NextInvoice %>" /> <uc:SupplyTrackSearchInvoice ID="SearchNextInvoice" runat="server" /></ContentTemplate></asp:UpdatePanel></td></tr>
        <tr><td></td><td><asp:UpdatePanel ID="udpLastWMS" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LastWMSReception %>" /> <uc:SupplyTrackSearchWMSReception ID="searchLastWMS" runat="server" /></ContentTemplate></asp:UpdatePanel></td></tr>
        <tr><td></td><td><asp:UpdatePanel ID="udpNextBL" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NextBLNumber %>" /> <uc:SupplyTrackSearchBL ID="searchNextBLNo" runat="server" /></ContentTemplate></asp:UpdatePanel></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LastYMSDeliveryDate %>" /></td><td>
            <asp:TextBox ID="txtInitialLastDeliveryYMSDate" runat="server" />
            <ajaxToolkit:MaskedEditExtender ID="mskInitialLastDeliveryYMSDate" runat="server" TargetControlID="txtInitialLastDeliveryYMSDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="vldInitialLastDeliveryYMSDate" runat="server" ControlExtender="mskInitialLastDeliveryYMSDate" ControlToValidate="txtInitialLastDeliveryYMSDate" Text="*" />
            <dramcale:Calendar ID="cldrInitialLastDeliveryYMSDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialLastDeliveryYMSDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFinalLastDeliveryYMSDate" runat="server" />
            <ajaxToolkit:MaskedEditExtender ID="mskFinalLastDeliveryYMSDate" runat="server" TargetControlID="txtFinalLastDeliveryYMSDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="vldFinalLastDeliveryYMSDate" runat="server" ControlExtender="mskFinalLastDeliveryYMSDate" ControlToValidate="txtFinalLastDeliveryYMSDate" Text="*" />
            <dramcale:Calendar ID="cldrFinalLastDeliveryYMSDate" runat="server" DatePickerMode="true" TextBoxId="txtFinalLastDeliveryYMSDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NextShipmentDate %>" /></td><td>
            <asp:TextBox ID="txtInitialNextDate" runat="server" />
            <ajaxToolkit:MaskedEditExtender ID="mskInitialNextDate" runat="server" TargetControlID="txtInitialNextDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="vldInitialNextDate" runat="server" ControlExtender="mskInitialNextDate" ControlToValidate="txtInitialNextDate" Text="*" />
            <dramcale:Calendar ID="cldrInitialNextDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialNextDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFinalNextDate" runat="server" />
            <ajaxToolkit:MaskedEditExtender ID="mskFinalNextDate" runat="server" TargetControlID="txtFinalNextDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="vldFinalNextDate" runat="server" ControlExtender="mskFinalNextDate" ControlToValidate="txtFinalNextDate" Text="*" />
            <dramcale:Calendar ID="cldrFinalNextDate" runat="server" DatePickerMode="true" TextBoxId="txtFinalNextDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
        </td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LastWMSDeliveryDate %>" /></td><td>
            <asp:TextBox ID="txtInitialLastDeliveryWMSDate" runat="server" />
            <ajaxToolkit:MaskedEditExtender ID="mskInitialLastDeliveryWMSDate" runat="server" TargetControlID="txtInitialLastDeliveryWMSDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="vldInitialLastDeliveryWMSDate" runat="server" ControlExtender="mskInitialLastDeliveryWMSDate" ControlToValidate="txtInitialLastDeliveryWMSDate" Text="*" />
            <dramcale:Calendar ID="cldInitialLastDeliveryWMSDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialLastDeliveryWMSDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFinalLastDeliveryWMSDate" runat="server" />
            <ajaxToolkit:MaskedEditExtender ID="mskFinalLastDeliveryWMSDate" runat="server" TargetControlID="txtFinalLastDeliveryWMSDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="vldFinalLastDeliveryWMSDate" runat="server" ControlExtender="mskFinalLastDeliveryWMSDate" ControlToValidate="txtFinalLastDeliveryWMSDate" Text="*" />
            <dramcale:Calendar ID="cldFinalLastDeliveryWMSDate" runat="server" DatePickerMode="true" TextBoxId="txtFinalLastDeliveryWMSDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
        </td></tr>
        <tr><td></td><td>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <dramcomb:Combobox ID="cmbStatus" runat="server"><dramcomb:Option Value="" Text="(---)" /><dramcomb:Option Value="0" Text="<%$ Resources:SupplyTrack, UnderStock %>" /><dramcomb:Option Value="1" Text="<%$ Resources:SupplyTrack, UnderSafetyStock %>" /><dramcomb:Option Value="2" Text="<%$ Resources:SupplyTrack, Ok %>" /><dramcomb:Option Value="3" Text="<%$ Resources:SupplyTrack, OverStock %>" /></dramcomb:Combobox>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderBy %>" /> <asp:DropDownList ID="cmbOrderBy" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <asp:RadioButtonList ID="rblOrderBy" runat="server" RepeatDirection="Horizontal" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Confirmation %>" /> <asp:RadioButtonList ID="rblWithConf" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
                <asp:ListItem Value="true" Text="<%$ Resources:SupplyTrack, WithConfirmation %>" />
                <asp:ListItem Value="false" Text="<%$ Resources:SupplyTrack, WithoutConfirmation %>" />
            </asp:RadioButtonList>
        </td></tr>
        <tr id="trGridPager" runat="server"><td></td><td><uc:SupplyTrackGridViewPager ID="gridPager" runat="server" OnPageSizeChanged="gridPager_PageSizeChanged" /></td></tr>
    </table>
    <asp:Button ID="btnSearch" runat="server" Text="OK" OnClick="btnSearch_Click" />
    <table><tr id="trGrid" runat="server"><td>
    <asp:UpdatePanel ID="udpConsole" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <table><tr><td>
            <asp:GridView ID="grdConsole1" runat="server" AutoGenerateColumns="false" DataKeyNames="IdRelMaxMinConfigLocation"
                OnRowCommand="grdConsole1_RowCommand" OnRowDataBound="grdConsole1_RowDataBound" OnPreRender="grdConsole1_PreRender" OnPageIndexChanging="grdConsole_PageIndexChanging">
                <Columns>
                    <asp:TemplateField><ItemTemplate><%# Eval("PartModelNumber") %> <%# Eval("PartModelDescription") %></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="SupplierCustomer" />
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Location %>"><ItemTemplate><%# Eval("Location") %><asp:Label ID="IdLocation" runat="server" Text='<%# Eval("IdLocation") %>' style="display: none" /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Stock %>"><ItemTemplate>
                        <asp:Label ID="lblStockQty" runat="server" Text='<%# Eval("StockQty") %>' />
                        <asp:Label ID="StockQty" runat="server" Text='<%# Eval("StockQty") %>' style="display: none" />
                        <asp:Label ID="Total" runat="server" Text='<%# Eval("Total") %>' style="display: none" />
                        <asp:Label ID="MaximumQty" runat="server" Text='<%# Eval("MaximumQty") %>' />
                        <asp:Label ID="MinimumQty" runat="server" Text='<%# Eval("MinimumQty") %>' />
                        <asp:Label ID="SafetyQty" runat="server" Text='<%# Eval("SafetyQty") %>' />
                        <asp:Label ID="YMSInv" runat="server" Text='<%# Eval("YMSInv") %>' />
                        <asp:Label ID="TransitQty" runat="server" Text='<%# Eval("TransitQty") %>' />
                        <asp:Label ID="lblNextShipmentBL" runat="server" Text='<%# Eval("LastShipmentBL") %>' style="display: none" />
                        <asp:Label ID="lblYMS" runat="server" Text='<%# Eval("IdYMS") %>' style="display: none" />
                        <asp:Label ID="lblWMSNumber" runat="server" Text='<%# Eval("WMSNumber") %>' style="display: none" />
                    </ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InventoryLevel %>"><ItemTemplate>
                        <div id="divGaugeContainer" runat="server">
                        <dg:GaugeContainer ID="InvGaugeContainer" runat="server" Width="300" Height="60">
                            <LinearGauges><dg:LinearGauge Name="InventoryGauge"><Pointers><dg:Pointer Name="Min" /><dg:Pointer Name="Max" /><dg:Pointer Name="Safety" /><dg:Pointer Name="YMS" /><dg:Pointer Name="Transit" /><dg:Pointer Name="InvOK" /><dg:Pointer Name="YMSMarker" /><dg:Pointer Name="TransitMarker" /><dg:Pointer Name="InvOKMarker" /></Pointers></dg:LinearGauge></LinearGauges>
                            <Labels><dg:GaugeLabel Name="Maximum" /><dg:GaugeLabel Name="Minimum" /><dg:GaugeLabel Name="YMSLabel" /><dg:GaugeLabel Name="TransitLabel" /><dg:GaugeLabel Name="InvOkLabel" /></Labels>
                        </dg:GaugeContainer>
                        </div>
                        <div id="divMessage" runat="server"></div>
                        <asp:Button ID="btnZoom" runat="server" Text="+" CommandName="zoom" CausesValidation="false" />
                        <button id="btnLineChart" runat="server" type="button">~</button>
                    </ItemTemplate></asp:TemplateField>
                </Columns>
            </asp:GridView>
            <div id="divNoData" runat="server"></div>
        </td><td>
            <div id="div2ndGrid" runat="server">
            <asp:GridView ID="grdConsole2" runat="server" AutoGenerateColumns="false" ShowFooter="false"
                OnRowDataBound="grdConsole2_RowDataBound" OnPreRender="grdConsole2_PreRender">
                <Columns>
                    <asp:BoundField DataField="RequiredQty" HeaderText="<%$ Resources:SupplyTrack, RequiredQuantity %>" />
                    <asp:BoundField DataField="PackageQty" ItemStyle-Width="75px" />
                    <asp:BoundField DataField="LastLocationStockQty" ItemStyle-Width="75px" />
                    <asp:BoundField DataField="ConfirmedQty" ItemStyle-Width="75px" />
                    <asp:BoundField DataField="LastShipmentQty" ItemStyle-Width="75px" />
                    <asp:BoundField DataField="LastShipmentDate" ItemStyle-Width="100px" />
                    <asp:BoundField DataField="LastShipmentInvoice" ItemStyle-Width="100px" />
                    <asp:BoundField DataField="LastShipmentBL" ItemStyle-Width="100px" />
                    <asp:BoundField DataField="IdYMS" ItemStyle-Width="100px" />
                    <asp:BoundField DataField="YMSDate" ItemStyle-Width="100px" />
                    <asp:BoundField DataField="ReceivedQty" ItemStyle-Width="100px" />
                    <asp:BoundField DataField="WMSNumber" ItemStyle-Width="100px" />
                    <asp:BoundField DataField="WMSDate" ItemStyle-Width="100px" />
                </Columns>
            </asp:GridView>
            </div>
        </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    </td></tr></table>
    <asp:UpdatePanel ID="udpZoom" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <dramwind:Dialog ID="dlgZoom" runat="server" Visible="false">
            <dg:GaugeContainer ID="InvGaugeContainerZoomed" runat="server" Width="600" Height="120">
                <LinearGauges><dg:LinearGauge Name="InventoryGaugeZoomed"><Pointers><dg:Pointer Name="Min" /><dg:Pointer Name="Max" /><dg:Pointer Name="Safety" /><dg:Pointer Name="YMS" /><dg:Pointer Name="Transit" /><dg:Pointer Name="InvOK" /><dg:Pointer Name="YMSMarker" /><dg:Pointer Name="TransitMarker" /><dg:Pointer Name="InvOKMarker" /></Pointers></dg:LinearGauge></LinearGauges>
                            <Labels><dg:GaugeLabel Name="Maximum" /><dg:GaugeLabel Name="Minimum" /><dg:GaugeLabel Name="YMSLabel" /><dg:GaugeLabel Name="TransitLabel" /><dg:GaugeLabel Name="InvOkLabel" /></Labels>
                <StateIndicators><dg:StateIndicator Name="StateIndicator" /></StateIndicators>
            </dg:GaugeContainer>
        </dramwind:Dialog>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpMP" runat="server"><ContentTemplate>
        <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
        <asp:Panel ID="pnlPopup" runat="server" style="display: none" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
