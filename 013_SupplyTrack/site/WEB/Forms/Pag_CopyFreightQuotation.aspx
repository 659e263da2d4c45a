<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CopyFreightQuotation" %>
<%-- Pag_CopyFreightQuotation: draft --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpTransportSupplier" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:SupplyTrackSearchEntity ID="seTransportSupplier" runat="server" />
    <asp:CompareValidator ID="cvtTransportSupplier" runat="server" ControlToValidate="txtQuotationNumber" Operator="DataTypeCheck" Type="String" />
    <asp:TextBox ID="txtQuotationNumber" runat="server" />
    <webc:DropDownListEx ID="ddlTransportType" runat="server" />
    <webc:DropDownListEx ID="ddlEquipmentType" runat="server" />
    <asp:TextBox ID="txtInitialDate" runat="server" />
    <dramcale:Calendar ID="calInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" />
    <asp:TextBox ID="txtFinalDate" runat="server" />
    <dramcale:Calendar ID="calFinalDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeFinalDate" runat="server" TargetControlID="txtFinalDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFinalDate" runat="server" ControlExtender="meeFinalDate" ControlToValidate="txtFinalDate" />
    <asp:RadioButtonList ID="rdlStatus" runat="server"><asp:ListItem Value="0" Selected="True">*</asp:ListItem><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="2">0</asp:ListItem></asp:RadioButtonList>
    <asp:UpdatePanel ID="udpSearch" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpGrid" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdFreightQuotation" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdFreightQuotation_RowDataBound" />
    <asp:UpdatePanel ID="udpMessage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnCreateQuotations" runat="server" OnClick="btnCreateQuotations_Click" />
<script type="text/javascript">
function creationSuccessNotification() { alert('<%= GetGlobalResourceObject("SupplyTrack", "Created") %>'); }
</script>
</asp:Content>
