<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.SaldoReglaOctava" %>
<%-- Rule 8 balance report (Reportes page): company or RFC, pedimento, item, tariff code, description, permit, payment date --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:RadioButton ID="rdbCompany" runat="server" GroupName="CompanyRFC" Checked="true" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeC" />
Company <asp:DropDownList ID="ddlCompany" runat="server" />
<asp:RadioButton ID="rdbRFC" runat="server" GroupName="CompanyRFC" AutoPostBack="true" OnCheckedChanged="on_rdnBtnChangeR" />
Numero pedimento <asp:TextBox ID="txtNumeroPedimento" runat="server" />
Numero partida <asp:TextBox ID="txtNumeroPartida" runat="server" />
Fraccion <asp:TextBox ID="txtFraccion" runat="server" />
Descripcion <asp:TextBox ID="txtDescripcion" runat="server" />
Numero certificado <asp:TextBox ID="txtNumeroCertificado" runat="server" />
Fecha pago <asp:TextBox ID="txtFechaPago" runat="server" />
<dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtFechaPago" />
<ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtFechaPago" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlToValidate="txtFechaPago" ControlExtender="meeInitialDate" Text="*" />
