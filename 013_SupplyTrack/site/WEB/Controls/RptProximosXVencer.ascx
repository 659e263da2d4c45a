<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.RptProximosXVencer" %>
<%-- Report of the temporary imports about to expire (Reportes page): company or RFC, date range, days to expiry --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:RadioButton ID="rdbCompany" runat="server" GroupName="CompanyRFC" Checked="true" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeC" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:DropDownList ID="ddlCompany" runat="server" />
<asp:RadioButton ID="rdbRFC" runat="server" GroupName="CompanyRFC" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeR" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateStart %>" /> <asp:TextBox ID="dtpFechaInicio" runat="server" />
<dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="dtpFechaInicio" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="dtpFechaInicio" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlToValidate="dtpFechaInicio" ControlExtender="meeInitialDate" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateEnd %>" /> <asp:TextBox ID="dtpFechaFinal" runat="server" />
<dramcale:Calendar ID="Calendar1" runat="server" DatePickerMode="true" TextBoxId="dtpFechaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="dtpFechaFinal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="dtpFechaFinal" ControlExtender="MaskedEditExtender1" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Expiration %>" /> <asp:RadioButtonList ID="rdbImportForm" runat="server">
    <asp:ListItem Value="GEN" Selected="True" Text="<%$ Resources:SupplyTrack, General %>" />
    <asp:ListItem Value="30" Text="<%$ Resources:SupplyTrack, Days30 %>" />
    <asp:ListItem Value="60" Text="<%$ Resources:SupplyTrack, Days60 %>" />
    <asp:ListItem Value="90" Text="<%$ Resources:SupplyTrack, Days90 %>" />
</asp:RadioButtonList>
