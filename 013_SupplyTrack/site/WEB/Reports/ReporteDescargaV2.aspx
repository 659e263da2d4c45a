<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.ReporteDescargaV2" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- ReporteDescargaV2 (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:RadioButton ID="rdbGeneral" runat="server" GroupName="DischargeType" Checked="true" AutoPostBack="true" OnCheckedChanged="rdbGeneral_OnCheckedChanged" />
    <asp:RadioButton ID="rdbSistema" runat="server" GroupName="DischargeType" AutoPostBack="true" OnCheckedChanged="rdbSistema_OnCheckedChanged" />
    <asp:RadioButton ID="rdbRegularizacion" runat="server" GroupName="DischargeType" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DischargeName %>" /> <asp:DropDownList ID="ddlDischargeName" runat="server" />
    <asp:RequiredFieldValidator ID="reqddlDischargeName" runat="server" Text="*" ControlToValidate="ddlDischargeName" InitialValue="-1" Enabled="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="dtpFechaInicio" runat="server" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="dtpFechaInicio" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="dtpFechaInicio" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="dtpFechaInicio" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="dtpFechaFin" runat="server" />
    <dramcale:Calendar ID="calendar10" runat="server" DatePickerMode="true" TextBoxId="dtpFechaFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeFinalUpcommingRelease" runat="server" TargetControlID="dtpFechaFin" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFinalUpcommingRelease" runat="server" ControlExtender="meeFinalUpcommingRelease" ControlToValidate="dtpFechaFin" Text="*" />
</asp:Content>
