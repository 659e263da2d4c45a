<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_EventManagement" %>
<%-- Pag_EventManagement (module 18): the events of a document picked by type and search box, or of a part between dates: listed with their links. --%>
<%@ Register TagPrefix="dramcomb" Namespace="DrameTec.Combobox" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchOrder" Src="~/WEB/UserControls/SupplyTrackSearchOrder.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBL" Src="~/WEB/UserControls/SupplyTrackSearchBL.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchWMSReception" Src="~/WEB/UserControls/SupplyTrackSearchWMSReception.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchYMSReception" Src="~/WEB/UserControls/SupplyTrackSearchYMSReception.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchCargoRelease" Src="~/WEB/UserControls/SupplyTrackSearchCargoRelease.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPedimento" Src="~/WEB/UserControls/SupplyTrackSearchPedimento.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchRelease" Src="~/WEB/UserControls/SupplyTrackSearchRelease.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchWWithdrawal" Src="~/WEB/UserControls/SupplyTrackSearchWWithdrawal.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBLMaster" Src="~/WEB/UserControls/SupplyTrackSearchBLMaster.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpEventManagment" runat="server" OnLoad="udpEventManagment_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:Button ID="btnFullScreen" Text="<%$ Resources:SupplyTrack, FullScreen %>" runat="server" OnClick="btnFullScreen_Click" />
    <input type="button" id="btnExitFullScreen" value="<%$ Resources:SupplyTrack, ExitFullScreen %>" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table id="tblCtl" runat="server"><tr><td></td></tr></table>
    <dramcomb:Combobox ID="cmbDocumentType" runat="server" OnChange="cmbDocumentType_Change">
        <dramcomb:Option runat="server" Value="-1" Text="<%$ Resources:SupplyTrack, Select %>" />
        <dramcomb:Option runat="server" Value="1" Text="<%$ Resources:SupplyTrack, Order %>" />
        <dramcomb:Option runat="server" Value="2" Text="<%$ Resources:SupplyTrack, Invoice %>" />
        <dramcomb:Option runat="server" Value="3" Text="<%$ Resources:SupplyTrack, Release %>" />
        <dramcomb:Option runat="server" Value="4" Text="<%$ Resources:SupplyTrack, BLHouse %>" />
        <dramcomb:Option runat="server" Value="5" Text="<%$ Resources:SupplyTrack, YMSReception %>" />
        <dramcomb:Option runat="server" Value="6" Text="<%$ Resources:SupplyTrack, WMSReception %>" />
        <dramcomb:Option runat="server" Value="7" Text="<%$ Resources:SupplyTrack, Pediment %>" />
        <dramcomb:Option runat="server" Value="8" Text="<%$ Resources:SupplyTrack, CargoRelease %>" />
        <dramcomb:Option runat="server" Value="9" Text="<%$ Resources:SupplyTrack, Withdrawal %>" />
        <dramcomb:Option runat="server" Value="10" Text="<%$ Resources:SupplyTrack, SCMInvoice %>" />
        <dramcomb:Option runat="server" Value="11" Text="<%$ Resources:SupplyTrack, BLMaster %>" />
    </dramcomb:Combobox>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <uc:SupplyTrackSearchOrder ID="soOrder" runat="server" OnValidated="soOrder_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="siInvoice" runat="server" OnValidated="siInvoice_Validated" />
    BL <uc:SupplyTrackSearchBL ID="sbBL" runat="server" OnValidated="sbBL_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reception %>" /> <uc:SupplyTrackSearchWMSReception ID="srReception" runat="server" OnValidated="srReception_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, YMSReception %>" /> <uc:SupplyTrackSearchYMSReception ID="syYMSReception" runat="server" OnValidated="syYMSReception_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /> <uc:SupplyTrackSearchCargoRelease ID="scCargoRelease" runat="server" OnValidated="scCargoRelease_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <uc:SupplyTrackSearchPedimento ID="spPedimento" runat="server" OnValidated="spPedimento_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Release %>" /> <uc:SupplyTrackSearchRelease ID="srRelease" runat="server" OnValidated="srRelease_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Withdrawal %>" /> <uc:SupplyTrackSearchWWithdrawal ID="swWithdrawal" runat="server" OnValidated="swWithdrawal_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLMaster %>" /> <uc:SupplyTrackSearchBLMaster ID="sbBLMaster" runat="server" OnValidated="sbBLMaster_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Options %>" /> <asp:RadioButtonList ID="rblOptions" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblOptions_SelectedIndexChanged" />
    <uc:SupplyTrackSearchPartModel ID="searchPartModelNo" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Part %>" OnValidated="partModel_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /> <asp:TextBox ID="txtInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInitialDate" runat="server" ControlExtender="mskInitialDate" ControlToValidate="txtInitialDate" Text="*" />
    <dramcale:Calendar ID="cldrInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFinalDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskFinalDate" runat="server" TargetControlID="txtFinalDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldFinalDate" runat="server" ControlExtender="mskFinalDate" ControlToValidate="txtFinalDate" Text="*" />
    <dramcale:Calendar ID="cldrFinalDate" runat="server" DatePickerMode="true" TextBoxId="txtFinalDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" />
    <div id="divHere" runat="server"></div>
    <asp:GridView ID="grdEventManagement" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdEventManagement_RowDataBound" OnRowCommand="grdEventManagement_RowCommand" >
        <Columns>
            <asp:TemplateField><ItemTemplate><%# Eval("OrderNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><%# Eval("ReleaseNumber") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lnkPickupDateRelease" runat="server" Text='<%# Eval("PickupDate", "{0:d}") %>' /><asp:Button ID="lnkPickupRelease" Text="<%$ Resources:SupplyTrack, PickupRelease %>" runat="server" CommandName="loadReport" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkInvoice" runat="server"><%# Eval("InvoiceNumber") %></a><asp:Label ID="lblInvoice" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdInvoiceSCM" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstInvoiceSCM") %>'><Columns><asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:TemplateField><ItemTemplate><asp:Label ID="lblInvoiceNumber" runat="server" Text='<%# Eval("NumeroFactura") %>' /><asp:Label ID="lblIdInvoice" runat="server" Text='<%# Eval("IdFactura") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView><asp:Label ID="lblInvoiceSCM" runat="server" /><asp:Button ID="btnInvoiceSCM" Text="<%$ Resources:SupplyTrack, SCMInvoice %>" runat="server" Visible="false" /><asp:Panel ID="pnlInvoiceSCM" runat="server" /><asp:Panel ID="pnlInvoiceSCMServices" runat="server" /><asp:HyperLink ID="hlkInvoiceSCMNumber" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkBL" runat="server"><%# Eval("BLNumber") %></a><asp:Label ID="lblBL" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkBLMaster" runat="server"><%# Eval("BLMasterNumber") %></a><asp:Label ID="lblBLMaster" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdBLSCM" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstBLSCM") %>'><Columns><asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:TemplateField><ItemTemplate><asp:Label ID="lblInvoiceNumber" runat="server" Text='<%# Eval("NumeroFactura") %>' /><asp:Label ID="lblIdInvoice" runat="server" Text='<%# Eval("IdFactura") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView><asp:Label ID="lblBLSCM" runat="server" /><asp:Button ID="btnBLSCM" Text="<%$ Resources:SupplyTrack, BLSCM %>" runat="server" Visible="false" /><asp:Panel ID="pnlBLSCM" runat="server" /><asp:Panel ID="pnlBLSCMServices" runat="server" /><asp:HyperLink ID="hlkBLSCMNumber" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkYMS" runat="server"><%# Eval("YMSNumber") %></a><asp:Label ID="lblYMS" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkWMS" runat="server"><%# Eval("WMSNumber") %></a><asp:Label ID="lblWMS" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdWMSSCM" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstWMSSCM") %>'><Columns><asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:TemplateField><ItemTemplate><asp:Label ID="lblInvoiceNumber" runat="server" Text='<%# Eval("NumeroFactura") %>' /><asp:Label ID="lblIdInvoice" runat="server" Text='<%# Eval("IdFactura") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView><asp:Label ID="lblWMSSCM" runat="server" /><asp:Button ID="btnWMSSCM" Text="<%$ Resources:SupplyTrack, WMSSCM %>" runat="server" Visible="false" /><asp:Panel ID="pnlWMSSCM" runat="server" /><asp:Panel ID="pnlWMSSCMServices" runat="server" /><asp:HyperLink ID="hlkWMSSCMNumber" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkCR" runat="server"><%# Eval("CargoReleaseNumber") %></a><asp:Label ID="lblCR" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lnkPickupDateCargoRelease" runat="server" Text='<%# Eval("PickupDateCargo", "{0:d}") %>' /><asp:Button ID="lnkPickupCargoRelease" Text="<%$ Resources:SupplyTrack, PickupCargoRelease %>" runat="server" CommandName="loadCargoReport" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdCargoReleaseSCM" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstCargoReleaseSCM") %>'><Columns><asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:TemplateField><ItemTemplate><asp:Label ID="lblInvoiceNumber" runat="server" Text='<%# Eval("NumeroFactura") %>' /><asp:Label ID="lblIdInvoice" runat="server" Text='<%# Eval("IdFactura") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView><asp:Label ID="lblCargoReleaseSCM" runat="server" /><asp:Button ID="btnCargoReleaseSCM" Text="<%$ Resources:SupplyTrack, CargoReleaseSCM %>" runat="server" Visible="false" /><asp:Panel ID="pnlCargoReleaseSCM" runat="server" /><asp:Panel ID="pnlCargoReleaseSCMServices" runat="server" /><asp:HyperLink ID="hlkCargoReleaseSCMNumber" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkWW" runat="server"><%# Eval("WWithdrawalNumber") %></a><asp:Label ID="lblWW" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkPrepedimento" runat="server"><%# Eval("PrepedimentNumber") %></a><asp:Label ID="lblPrepedimento" runat="server" Visible="false" /><asp:Label ID="lbllnkPrepedimento" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdPrepedimentoSCM" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstPedimentoSCM") %>'><Columns><asp:BoundField DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:TemplateField><ItemTemplate><asp:Label ID="lblInvoiceNumber" runat="server" Text='<%# Eval("NumeroFactura") %>' /><asp:Label ID="lblIdInvoice" runat="server" Text='<%# Eval("IdFactura") %>' /></ItemTemplate></asp:TemplateField></Columns></asp:GridView><asp:Label ID="lblPrepedimentoSCM" runat="server" /><asp:Button ID="btnPrepedimentoSCM" Text="<%$ Resources:SupplyTrack, PrepedimentoSCM %>" runat="server" Visible="false" /><asp:Panel ID="pnlPrepedimentoSCM" runat="server" /><asp:Panel ID="pnlPrepedimentoSCMServices" runat="server" /><asp:HyperLink ID="hlkPrepedimentoSCMNumber" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><%# Eval("Total", "{0:0.##}") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdReleaseDetail" runat="server" Text='<%# Eval("IdReleaseDetail") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdCargoReleaseDetail" runat="server" Text='<%# Eval("IdCargoReleaseDetail") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrors" runat="server" />
</asp:Content>
