<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Pag_CarrierInvoiceApproval" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnClearFields" runat="server" OnClick="btnClearFields_Click" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:TextBox ID="txtSCMInvoice" runat="server" />
    <asp:TextBox ID="txtBLNumber" runat="server" />
    <asp:UpdatePanel ID="udpCarrier" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:HiddenField ID="hdnCarrier" runat="server" />
    <asp:Button ID="btnCarrier" runat="server" />
    <input type="button" id="btnSearchCarrier" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCarrier" runat="server" ControlToValidate="txtCarrier" />
    <asp:Label ID="lblCarrierDescription" runat="server" />
    <asp:TextBox ID="txtLogisticRouteNumber" runat="server" />
    <asp:HiddenField ID="hdnIdLogisticRoute" runat="server" />
    <asp:TextBox ID="txtInitialDate" runat="server" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" />
    <asp:TextBox ID="txtFinalDate" runat="server" />
    <dramcale:Calendar ID="calFinalDate" runat="server" DatePickerMode="true" TextBoxId="txtFinalDate" />
    <ajax:MaskedEditExtender ID="meeFinalDate" runat="server" TargetControlID="txtFinalDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFinalDate" runat="server" ControlExtender="meeFinalDate" ControlToValidate="txtFinalDate" />
    <asp:RadioButton ID="rdbPending" runat="server" />
    <asp:RadioButton ID="rdbApproved" runat="server" />
    <asp:RadioButton ID="rdbRejected" runat="server" />
    <asp:RadioButton ID="rdbWithoutDocuments" runat="server" />
    <asp:RadioButton ID="rdbAll" runat="server" />
    <asp:RadioButtonList ID="rblInvoiceType" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdSCMInvoces" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdSCMInvoces_PageIndexChanging" OnRowDataBound="grdSCMInvoces_RowDataBound" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
</asp:Content>
