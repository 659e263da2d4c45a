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
    <asp:Button ID="btnClearFields" runat="server" OnClick="btnClearFields_Click" />
    <asp:Button ID="btnFullScreen" runat="server" OnClick="btnFullScreen_Click" />
    <input type="button" id="btnExitFullScreen" runat="server" />
    <input type="button" id="btnClose" runat="server" />
    <table id="tblCtl" runat="server"><tr><td></td></tr></table>
    <dramcomb:Combobox ID="cmbDocumentType" runat="server" OnChange="cmbDocumentType_Change" />
    <uc:SupplyTrackSearchOrder ID="soOrder" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="siInvoice" runat="server" />
    <uc:SupplyTrackSearchBL ID="sbBL" runat="server" />
    <uc:SupplyTrackSearchWMSReception ID="srReception" runat="server" />
    <uc:SupplyTrackSearchYMSReception ID="syYMSReception" runat="server" />
    <uc:SupplyTrackSearchCargoRelease ID="scCargoRelease" runat="server" />
    <uc:SupplyTrackSearchPedimento ID="spPedimento" runat="server" />
    <uc:SupplyTrackSearchRelease ID="srRelease" runat="server" />
    <uc:SupplyTrackSearchWWithdrawal ID="swWithdrawal" runat="server" />
    <uc:SupplyTrackSearchBLMaster ID="sbBLMaster" runat="server" />
    <asp:RadioButtonList ID="rblOptions" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblOptions_SelectedIndexChanged" />
    <uc:SupplyTrackSearchPartModel ID="searchPartModelNo" runat="server" />
    <asp:TextBox ID="txtInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldInitialDate" runat="server" ControlExtender="mskInitialDate" ControlToValidate="txtInitialDate" />
    <dramcale:Calendar ID="cldrInitialDate" runat="server" />
    <asp:TextBox ID="txtFinalDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskFinalDate" runat="server" TargetControlID="txtFinalDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldFinalDate" runat="server" ControlExtender="mskFinalDate" ControlToValidate="txtFinalDate" />
    <dramcale:Calendar ID="cldrFinalDate" runat="server" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" />
    <div id="divHere" runat="server"></div>
    <asp:GridView ID="grdEventManagement" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdEventManagement_RowDataBound" OnRowCommand="grdEventManagement_RowCommand" >
        <Columns>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lnkPickupDateRelease" runat="server" /><asp:Button ID="lnkPickupRelease" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkInvoice" runat="server"></a><asp:Label ID="lblInvoice" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkBL" runat="server"></a><asp:Label ID="lblBL" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkBLMaster" runat="server"></a><asp:Label ID="lblBLMaster" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkYMS" runat="server"></a><asp:Label ID="lblYMS" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkWMS" runat="server"></a><asp:Label ID="lblWMS" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkCR" runat="server"></a><asp:Label ID="lblCR" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lnkPickupDateCargoRelease" runat="server" /><asp:Button ID="lnkPickupCargoRelease" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkWW" runat="server"></a><asp:Label ID="lblWW" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><a id="lnkPrepedimento" runat="server"></a><asp:Label ID="lblPrepedimento" runat="server" Visible="false" /><asp:Label ID="lbllnkPrepedimento" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdReleaseDetail" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdCargoReleaseDetail" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrors" runat="server" />
</asp:Content>
