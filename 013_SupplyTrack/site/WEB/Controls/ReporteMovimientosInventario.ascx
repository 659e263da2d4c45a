<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReporteMovimientosInventario" %>
<%-- Report of the inventory movements of a company (or of its RFC) in a period --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:RadioButton ID="rdbCompany" runat="server" GroupName="ReportBy" Checked="true" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeC" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:DropDownList ID="ddlCompany" runat="server" />
<asp:RadioButton ID="rdbRFC" runat="server" GroupName="ReportBy" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeR" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="dtpFechaInicio" runat="server" />
<dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="dtpFechaInicio" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="dtpFechaInicio" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlToValidate="dtpFechaInicio" ControlExtender="meeInitialDate" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="dtpFechaFin" runat="server" />
<dramcale:Calendar ID="calendar10" runat="server" DatePickerMode="true" TextBoxId="dtpFechaFin" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeFinalUpcommingRelease" runat="server" TargetControlID="dtpFechaFin" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFinalUpcommingRelease" runat="server" ControlToValidate="dtpFechaFin" ControlExtender="meeFinalUpcommingRelease" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rdbImportForm" runat="server">
  <asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" />
  <asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" />
</asp:RadioButtonList>
