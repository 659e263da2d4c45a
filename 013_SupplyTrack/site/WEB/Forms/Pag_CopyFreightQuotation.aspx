<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CopyFreightQuotation" %>
<%-- Pag_CopyFreightQuotation: draft --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpTransportSupplier" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSupplier %>" /> <uc:SupplyTrackSearchEntity ID="seTransportSupplier" runat="server" />
    <asp:CompareValidator ID="cvtTransportSupplier" runat="server" ControlToValidate="txtQuotationNumber" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuotationNumber %>" /> <asp:TextBox ID="txtQuotationNumber" runat="server" />
    <webc:DropDownListEx ID="ddlTransportType" runat="server" />
    <webc:DropDownListEx ID="ddlEquipmentType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /> <asp:TextBox ID="txtInitialDate" runat="server" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFinalDate" runat="server" />
    <dramcale:Calendar ID="calFinalDate" runat="server" DatePickerMode="true" TextBoxId="txtFinalDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeFinalDate" runat="server" TargetControlID="txtFinalDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFinalDate" runat="server" ControlExtender="meeFinalDate" ControlToValidate="txtFinalDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:RadioButtonList ID="rdlStatus" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Active %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Inactive %>" /></asp:RadioButtonList>
    <asp:UpdatePanel ID="udpSearch" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpGrid" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdFreightQuotation" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdFreightQuotation_RowDataBound">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkSelect" runat="server" /><asp:Label ID="lblIdTabulador" runat="server" Visible="false" Text='<%# Eval("IdTabulador") %>' /><asp:Label ID="lblIdRutaLogistica" runat="server" Visible="false" Text='<%# Eval("IdRutaLogistica") %>' /><asp:Label ID="lblIdEntidad" runat="server" Visible="false" Text='<%# Eval("IdEntidad") %>' /><asp:Label ID="lblIdProveedorTransporte" runat="server" Visible="false" Text='<%# Eval("IdProveedorTransporte") %>' /><asp:Label ID="lblIdEquipo" runat="server" Visible="false" Text='<%# Eval("IdEquipo") %>' /><asp:Label ID="lblIdTipoCarga" runat="server" Visible="false" Text='<%# Eval("IdTipoCarga") %>' /><asp:Label ID="lblIdUC" runat="server" Visible="false" Text='<%# Eval("IdUC") %>' /><asp:Label ID="lblIdTipoRuta" runat="server" Visible="false" Text='<%# Eval("IdTipoRuta") %>' /><asp:Label ID="lblTiempoTransito" runat="server" Visible="false" Text='<%# Eval("TiempoTransito") %>' /><asp:Label ID="lblUMTiempo" runat="server" Visible="false" Text='<%# Eval("UMTiempo") %>' /><asp:Label ID="lblIdMoneda" runat="server" Visible="false" Text='<%# Eval("IdMoneda") %>' /><asp:Label ID="lblIdContrato" runat="server" Visible="false" Text='<%# Eval("IdContrato") %>' /><asp:Label ID="lblMontoMinimo" runat="server" Visible="false" Text='<%# Eval("MontoMinimo") %>' /><asp:Label ID="lblTipoRango" runat="server" Visible="false" Text='<%# Eval("TipoRango") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
            <asp:BoundField DataField="NumReferencia" HeaderText="<%$ Resources:SupplyTrack, Reference %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, RouteNumber %>" DataField="NumeroRuta" />
            <asp:BoundField DataField="TipoEquipo" HeaderText="<%$ Resources:SupplyTrack, TipoDeEquipo %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Distance %>"><ItemTemplate>
                <asp:Label ID="lblDistance" runat="server" Text='<%# Eval("Distance") %>' />
                <div id="divCostsHeader" runat="server"></div>
                <asp:GridView ID="grdCosts" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("Costos") %>'>
                    <Columns>
                        <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdServicio" runat="server" Visible="false" Text='<%# Eval("IdServicio") %>' /><asp:Label ID="lblIdAnexo" runat="server" Visible="false" Text='<%# Eval("IdAnexo") %>' /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="De" HeaderText="<%$ Resources:SupplyTrack, From %>" />
                        <asp:BoundField DataField="Hasta" HeaderText="<%$ Resources:SupplyTrack, To %>" />
                        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Cost %>"><ItemTemplate><asp:Label ID="lblCurrentCost" runat="server" Text='<%# Eval("Costo") %>' /><asp:TextBox ID="txtCost" runat="server" /></ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView>
                <div id="divSurchargesHeader" runat="server"></div>
                <asp:GridView ID="grdSurcharges" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("Surcharges") %>'>
                    <Columns>
                        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SurchargeType %>"><ItemTemplate><asp:Label ID="lblIdServicio" runat="server" Visible="false" Text='<%# Eval("IdServicio") %>' /><asp:Label ID="lblIdAnexo" runat="server" Visible="false" Text='<%# Eval("IdAnexo") %>' /><asp:Label ID="lblSurchargeType" runat="server" Text='<%# Eval("Tipo") %>' /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Cost %>"><ItemTemplate><asp:Label ID="lblCurrentCost" runat="server" Text='<%# Eval("Costo") %>' /><asp:TextBox ID="txtCost" runat="server" /></ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:UpdatePanel ID="udpMessage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnCreateQuotations" Text="<%$ Resources:SupplyTrack, CreateQuotations %>" runat="server" OnClick="btnCreateQuotations_Click" />
<script type="text/javascript">
function creationSuccessNotification() { alert('<%= GetGlobalResourceObject("SupplyTrack", "Created") %>'); }
</script>
</asp:Content>
