<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.SaldoReglaOctava" %>
<%-- Rule 8 balance report (Reportes page): company or RFC, pedimento, item, tariff code, description, permit, payment date --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:RadioButton ID="rdbCompany" runat="server" GroupName="CompanyRFC" Checked="true" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeC" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:DropDownList ID="ddlCompany" runat="server" />
<asp:RadioButton ID="rdbRFC" runat="server" GroupName="CompanyRFC" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeR" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="txtNumeroPedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ItemNumber %>" /> <asp:TextBox ID="txtNumeroPartida" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TariffFraction %>" /> <asp:TextBox ID="txtFraccion" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CertificateNumber %>" /> <asp:TextBox ID="txtNumeroCertificado" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="txtFechaPago" runat="server" />
<dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtFechaPago" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtFechaPago" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlToValidate="txtFechaPago" ControlExtender="meeInitialDate" Text="*" />
