<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AsignarAgenteAduanal" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_AsignarAgenteAduanal (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnClearFields" runat="server" OnClick="btnClearFields_Click" />
    <asp:Button ID="btnCloseWindow" runat="server" />
    <asp:Label ID="lblAgenteAduanal" runat="server" />
    <asp:DropDownList ID="ddlAgenteAduanal" runat="server" />
    <asp:RequiredFieldValidator ID="CompareValidatorCB" runat="server" ControlToValidate="txtInvoiceDate" />
    <asp:Label ID="lblRFCFIEL" runat="server" />
    <asp:DropDownList ID="ddlFiel" runat="server" />
    <asp:RequiredFieldValidator ID="CompareValidatorRFCFiel" runat="server" ControlToValidate="ddlFiel" />
    <asp:Label ID="lblRFCConsulta" runat="server" />
    <asp:Button ID="btnRFCs" runat="server" />
    <asp:Label ID="idlabel" runat="server" />
    <asp:Label ID="Label14" runat="server" />
    <asp:PlaceHolder ID="phOptionsFilters" runat="server" />
    <asp:RadioButtonList ID="radioImpExp" runat="server" />
    <table><tr><td id="tdByInvoiceDetail" runat="server"></td></tr></table>
    <asp:CheckBox ID="chkByInvoiceDetail" runat="server" />
    <asp:HiddenField ID="hdnExportImport" runat="server" />
    <asp:HiddenField ID="hdnAlwaysRequest" runat="server" />
    <asp:PlaceHolder ID="phSerieFilters" runat="server" />
    <asp:TextBox ID="txtSerie" runat="server" />
    <asp:PlaceHolder ID="phDateFilters" runat="server" />
    <asp:TextBox ID="txtInvoiceDate" runat="server" />
    <dramcale:Calendar ID="calInvoiceDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskeInvoiceDate" runat="server" TargetControlID="txtInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskvInvoiceDate" runat="server" ControlToValidate="txtInvoiceDate" ControlExtender="mskeInvoiceDate" />
    <asp:TextBox ID="txtEndInvoiceDate" runat="server" />
    <dramcale:Calendar ID="calEndInvoiceDate" runat="server" />
    <ajax:MaskedEditExtender ID="mskeEndInvoiceDate" runat="server" TargetControlID="txtEndInvoiceDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mskvEndInvoiceDate" runat="server" ControlToValidate="txtEndInvoiceDate" ControlExtender="mskeEndInvoiceDate" />
    <asp:PlaceHolder ID="phOthersFilters" runat="server" />
    <asp:TextBox ID="TxtInvoiceNumber" runat="server" />
    <input type="checkbox" id="chkNoRequested" runat="server" />
    <input type="checkbox" id="chkRequested" runat="server" />
    <asp:TextBox ID="txtSupplierNumber" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:Button ID="btnValidateSupplier" runat="server" OnClick="btnValidateSupplier_Click" />
    <input type="checkbox" id="chkWithEDocument" runat="server" />
    <input type="checkbox" id="chkWithError" runat="server" />
    <asp:Label ID="lblInfoSupplierName" runat="server" />
    <input type="checkbox" id="chkDeleted" runat="server" />
    <input type="checkbox" id="chkAll" runat="server" />
    <asp:TextBox ID="txtNumeroRelacionFacturas" runat="server" />
    <asp:RadioButtonList ID="rblSubdivided" runat="server" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" />
    <asp:PlaceHolder ID="phRelatedInvoices" runat="server" />
    <asp:DropDownList ID="ddlCustomBrokerForRelatedInvoices" runat="server" />
    <asp:RequiredFieldValidator ID="CompareValidatorCBForRelatedInvoices" runat="server" ControlToValidate="ddlCustomBrokerForRelatedInvoices" />
    <asp:DropDownList ID="ddlRFCFielForRelatedInvoices" runat="server" />
    <asp:RequiredFieldValidator ID="CompareValidatorRFCFielForRelatedInvoices" runat="server" ControlToValidate="ddlRFCFielForRelatedInvoices" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblMsgRequestedCOVE" runat="server" />
    <asp:GridView ID="grdAsignarAgenteAduanal" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdAsignarAgenteAduanal_RowDataBound" OnRowCommand="grdAsignarAgenteAduanal_RowCommand" />
    <asp:Button ID="btnRevalidarCampos" runat="server" />
    <asp:Button ID="btnRelacionFacturas" runat="server" OnClick="btnRelacionFacturas_Click" />
    <asp:Button ID="btnRequestCOVE" runat="server" OnClick="btnRequestCOVE_Click" />
    <asp:HiddenField ID="hdnMultipleInvoices" runat="server" />
    <input type="button" id="btnSATSettings" runat="server" />
    <asp:Button ID="btnSATFiel" runat="server" />
    <asp:Button ID="btnDeleteCOVE" runat="server" OnClick="btnDeleteCOVE_Click" />
    <asp:UpdatePanel ID="udpFacturasXRemesa" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgFacturasXRemesa" runat="server" />
    <asp:GridView ID="grdFacturasXRemesa" runat="server" AutoGenerateColumns="true" />
    <asp:Button ID="btnConfirmDelete" runat="server" OnClick="btnConfirmDelete_Click" />
    <asp:Button ID="btnCancelDelete" runat="server" OnClick="btnCancelDelete_Click" />
    <asp:UpdatePanel ID="updUMtoCOVE" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgUMtoCOVE" runat="server" />
    <asp:HiddenField ID="hdnFacturaActual" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:GridView ID="grdUMtoCOVE" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdUMtoCOVE_RowDataBound" />
    <asp:Button ID="btnContinuarUMtoCOVE" runat="server" OnClick="btnContinuarUMtoCOVE_OnClick" />
    <asp:Button ID="btnClosedlgUMtoCOVE" runat="server" OnClick="btnClosedlgUMtoCOVE_Click" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgRFcsConsulta" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Panel ID="panelRFCConsulta" runat="server" />
    <asp:Repeater ID="repeaterRFCConsulta" runat="server" />
    <dramwind:Dialog ID="dlgObservaciones" runat="server" />
    <asp:UpdatePanel ID="UdpSecciones" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtObservaciones" runat="server" />
    <asp:Button ID="btnObservacionesFromInvoices" runat="server" OnClick="btnObservacionesFromInvoices_Click" />
    <asp:Button ID="btnRatioInvoices" runat="server" OnClick="btnRatioInvoices_Click" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
