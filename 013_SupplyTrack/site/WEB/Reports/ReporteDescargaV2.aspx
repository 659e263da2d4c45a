<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.ReporteDescargaV2" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- ReporteDescargaV2 (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <asp:RadioButton ID="rdbGeneral" runat="server" OnOnCheckedChanged="rdbGeneral_OnCheckedChanged" />
    <asp:RadioButton ID="rdbSistema" runat="server" OnOnCheckedChanged="rdbSistema_OnCheckedChanged" />
    <asp:RadioButton ID="rdbRegularizacion" runat="server" />
    <asp:DropDownList ID="ddlDischargeName" runat="server" />
    <asp:RequiredFieldValidator ID="reqddlDischargeName" runat="server" ControlToValidate="ddlDischargeName" />
    <asp:TextBox ID="dtpFechaInicio" runat="server" />
    <dramcale:Calendar ID="calInitialDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" />
    <asp:TextBox ID="dtpFechaFin" runat="server" />
    <dramcale:Calendar ID="calendar10" runat="server" />
    <ajax:MaskedEditExtender ID="meeFinalUpcommingRelease" runat="server" />
    <ajax:MaskedEditValidator ID="mevFinalUpcommingRelease" runat="server" />
</asp:Content>
