<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportResultDischarge" %>
<%-- Report of the discharge results (inventory movements discharged) by operation, filter and period --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:RadioButton ID="rdbCompany" runat="server" GroupName="ReportBy" Checked="true" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeC" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:DropDownList ID="ddlCompany" runat="server" />
<asp:RadioButton ID="rdbRFC" runat="server" GroupName="ReportBy" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeR" />
<asp:RadioButton ID="rdbImportacion" runat="server" GroupName="Movement" Checked="true" />
<asp:RadioButton ID="rdbExportacion" runat="server" GroupName="Movement" />
<asp:RadioButton ID="rdbTransferProof" runat="server" GroupName="Movement" />
<asp:RadioButton ID="rdbDomesticSales" runat="server" GroupName="Movement" />
<asp:RadioButton ID="rdbDestruction" runat="server" GroupName="Movement" />
<asp:RadioButton ID="rdbGeneral" runat="server" GroupName="Source" Checked="true" AutoPostBack="true" OnCheckedChanged="rdbGeneral_OnCheckedChanged" />
<asp:RadioButton ID="rdbSistema" runat="server" GroupName="Source" AutoPostBack="true" OnCheckedChanged="rdbSistema_OnCheckedChanged" />
<asp:RadioButton ID="rdbListado" runat="server" GroupName="Filter" Checked="true" AutoPostBack="true" OnCheckedChanged="rdbListado_OnCheckedChanged" />
<asp:RadioButton ID="rdbEspecifico" runat="server" GroupName="Filter" AutoPostBack="true" OnCheckedChanged="rdbEspecifico_OnCheckedChanged" />
<asp:RadioButton ID="rdbRegularizacion" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="dtpFechaInicio" runat="server" />
<dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="dtpFechaInicio" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="dtpFechaInicio" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlToValidate="dtpFechaInicio" ControlExtender="meeInitialDate" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="dtpFechaFin" runat="server" />
<dramcale:Calendar ID="calendar10" runat="server" DatePickerMode="true" TextBoxId="dtpFechaFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeFinalUpcommingRelease" runat="server" TargetControlID="dtpFechaFin" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFinalUpcommingRelease" runat="server" ControlToValidate="dtpFechaFin" ControlExtender="meeFinalUpcommingRelease" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentoKey %>" /> <asp:TextBox ID="txtClave" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TariffFraction %>" /> <asp:TextBox ID="txtFraccion" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Material %>" /> <asp:TextBox ID="txtMaterial" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:TextBox ID="txtPatente" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <asp:TextBox ID="txtPedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsOffice %>" /> <asp:TextBox ID="txtAduana" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CTMFolio %>" /> <asp:TextBox ID="txtFolioCTM" runat="server" />
