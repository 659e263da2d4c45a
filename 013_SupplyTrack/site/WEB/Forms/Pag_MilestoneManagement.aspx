<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MilestoneManagement" %>
<%-- Pag_MilestoneManagement (module 18) --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpFields" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblCompany" runat="server" />
    <input type="hidden" id="txtIdCompany" runat="server" />
    <asp:DropDownList ID="companyCombo" runat="server" />
    <asp:Label ID="lblProveedorCliente" runat="server" />
    <asp:DropDownList ID="comboSuppliers" runat="server" />
    <asp:Label ID="lblDateIni" runat="server" />
    <asp:TextBox ID="txtFecOrdenIni" runat="server" />
    <dramcale:Calendar ID="CalendarFecOrdenIni" runat="server" />
    <asp:CompareValidator ID="compFechaOrdenInicial" runat="server" ControlToValidate="txtFecOrdenIni" Operator="DataTypeCheck" Type="Date" />
    <ajax:MaskedEditExtender ID="meeOrderDate" runat="server" TargetControlID="txtFecOrdenIni" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidatorOrderDate" runat="server" ControlExtender="meeOrderDate" ControlToValidate="txtFecOrdenIni" />
    <asp:Label ID="lblDateEnd" runat="server" />
    <asp:TextBox ID="txtFecOrdenFin" runat="server" />
    <dramcale:Calendar ID="CalendarFecOrdenFin" runat="server" />
    <asp:CompareValidator ID="CompareFecOrden" runat="server" ControlToValidate="txtFecOrdenFin" ControlToCompare="txtFecOrdenIni" Operator="GreaterThanEqual" Type="Date" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFecOrdenFin" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtFecOrdenFin" />
    <asp:RadioButtonList ID="radioActioninApply" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblMensajesEntidad" runat="server" />
    <div id="divMilestones" runat="server"></div>
    <asp:Label ID="lblQueryMilestones" runat="server" />
    <asp:GridView ID="grdQueryMilestones" runat="server" AutoGenerateColumns="true" />
    <div id="divQueryProgrammed" runat="server"></div>
    <asp:Label ID="lblQueryMilestoneProgram" runat="server" />
    <asp:GridView ID="grdQueryConfigProgram" runat="server" AutoGenerateColumns="true" />
    <asp:CheckBox ID="chkGetInactiveProgrammed" runat="server" OnChanged="chkGetInactiveProgrammed_Changed" />
    <div id="divQueryApproval" runat="server"></div>
    <asp:Label ID="lblQueryMilestoneApproval" runat="server" />
    <asp:GridView ID="grdQueryApproval" runat="server" AutoGenerateColumns="true" />
    <asp:CheckBox ID="chkGetInactiveApprovals" runat="server" />
    <div id="milestoneConfig" runat="server"></div>
    <asp:Label ID="lblmilestoneConfig" runat="server" />
    <asp:CheckBox ID="chkShowExceptions" runat="server" OnCheck="chkShowExceptions_Check" />
    <asp:Label ID="lblMilestoneChkBox" runat="server" />
    <asp:CheckBoxList ID="chkBoxMilestonesConfig" runat="server" />
    <asp:Label ID="lblMilestoneConfigMessages" runat="server" />
    <div id="divconfigProgram" runat="server"></div>
    <asp:Label ID="lblmilestoneConfigProgram" runat="server" />
    <asp:GridView ID="grdConfigProgram" runat="server" AutoGenerateColumns="true" />
    <asp:Label ID="lblStartDate" runat="server" />
    <asp:TextBox ID="txtStartDate" runat="server" />
    <dramcale:Calendar ID="cldrStartDate" runat="server" />
    <asp:Label ID="lblMsjsGrid" runat="server" />
    <div id="documentsSearch" runat="server"></div>
    <asp:Label ID="lblDocs" runat="server" />
    <asp:RadioButtonList ID="radioDocTypes" runat="server" />
    <asp:Label ID="lblAvilableDocs" runat="server" />
    <asp:ListBox ID="lstDocuments" runat="server" />
    <asp:Button ID="btnAddDocument" runat="server" OnClick="btnAddDocument_Click" />
    <asp:CustomValidator ID="custValAddDocument" runat="server" />
    <asp:Button ID="btnDeleteDocument" runat="server" OnClick="btnDeleteDocument_Click" />
    <asp:CustomValidator ID="cutValDeleteDocument" runat="server" />
    <asp:Label ID="lblAddedDocs" runat="server" />
    <asp:UpdatePanel ID="updGroups" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:ListBox ID="lstAddedDocuments" runat="server" />
    <asp:Label ID="lblDocsMessage" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Label ID="lblResults" runat="server" />
</asp:Content>
