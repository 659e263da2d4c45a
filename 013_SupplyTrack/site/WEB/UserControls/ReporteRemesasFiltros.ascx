<%-- Filter of the remesas report: pedimento, operation, patent, aduana, clave, remesa, invoice, COVE, date type and interval or date ranges. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ReporteRemesasFiltros" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<asp:Label ID="lblPedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <asp:TextBox ID="txtPedimento" runat="server" />
<asp:Label ID="lblimportacion" runat="server" />
<asp:RadioButton ID="rbimport" runat="server" GroupName="Operacion" />
<asp:Label ID="lblExp" runat="server" />
<asp:RadioButton ID="rbExportacion" runat="server" GroupName="Operacion" />
<asp:Label ID="lblAmbos" runat="server" />
<asp:RadioButton ID="rbAmbos" runat="server" GroupName="Operacion" Checked="true" />
<asp:Label ID="lblPatente" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:DropDownList ID="ddlPatente" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBrokerNumber_SelectedIndexChange" />
<asp:HiddenField ID="hdnBrokerNumberValue" runat="server" />
<asp:Label ID="lblAduana" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Aduana %>" /> <asp:DropDownList ID="ddlAduana" runat="server" AutoPostBack="true" OnSelectedIndexChanged="SelectedValueChange" />
<asp:HiddenField ID="HiddenField1" runat="server" />
<asp:Label ID="lblClavePedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClavePedimento %>" /> <asp:DropDownList ID="ddlClavePedimento" runat="server" />
<asp:Label ID="lblRemesa" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Remittance %>" /> <asp:TextBox ID="txtRemesa" runat="server" />
<asp:Label ID="lblFactura" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bill %>" /> <asp:TextBox ID="txtFactura" runat="server" />
<asp:Label ID="lblCOVE" runat="server" />
COVE <asp:TextBox ID="txtCOVE" runat="server" />
<asp:Label ID="Label3" runat="server" />
<asp:RadioButton ID="rbvisibi" runat="server" GroupName="Visibilidad" Checked="true" AutoPostBack="true" OnCheckedChanged="OnCheckChanged" />
<asp:Label ID="Label1" runat="server" />
<asp:RadioButton ID="rbvisibi1" runat="server" GroupName="Visibilidad" AutoPostBack="true" OnCheckedChanged="OnCheckChanged" />
<asp:HiddenField ID="ValueHiddenField" runat="server" />
<asp:Label ID="Label4" runat="server" />
<asp:DropDownList ID="DropDownList2" runat="server" />
<asp:Label ID="Label5" runat="server" />
<asp:DropDownList ID="DropDownList1" runat="server" />
<asp:Label ID="lblFechaPagoOpcion" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="txtFechaPagoCalen" runat="server" />
<dramcale:Calendar ID="CalendarFecOrdenIni" runat="server" DatePickerMode="true" TextBoxId="txtFechaPagoCalen" />
<asp:Label ID="lblFechaPagoOpcionFinal" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFechaPagoCalenFinal" runat="server" />
<dramcale:Calendar ID="Calendar1" runat="server" DatePickerMode="true" TextBoxId="txtFechaPagoCalenFinal" />
<asp:Label ID="lblFechaFacturaOpcion" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtFacturaIF" runat="server" />
<dramcale:Calendar ID="CalendarioFechaRemesaI" runat="server" DatePickerMode="true" TextBoxId="txtFacturaIF" />
<asp:Label ID="lblFacturaFF" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFacuturaFechaFinal" runat="server" />
<dramcale:Calendar ID="CalendarioFechaFacturaFinal" runat="server" DatePickerMode="true" TextBoxId="txtFacuturaFechaFinal" />
<asp:Label ID="lblFechaInicioRemesa" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RemittanceDateFrom %>" /> <asp:TextBox ID="txtFechaInicioRemesa" runat="server" />
<dramcale:Calendar ID="CalendarIniciaRemesa" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicioRemesa" />
<asp:Label ID="Label2" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RemittanceDateTo %>" /> <asp:TextBox ID="txtFechaFinalRemesa" runat="server" />
<dramcale:Calendar ID="CalendarFinalRemesa" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinalRemesa" />
<asp:Label ID="lblFechaCoveInicio" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, COVEDateFrom %>" /> <asp:TextBox ID="txtFechaInicioCove" runat="server" />
<dramcale:Calendar ID="CalendarFechaInicioVove" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicioCove" />
<asp:Label ID="Label7" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, COVEDateTo %>" /> <asp:TextBox ID="txtFechaFinalCove" runat="server" />
<dramcale:Calendar ID="CalendarFechaFinalVove" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinalCove" />
<asp:Label ID="lblFechadeAperturaInici" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OpeningDateFrom %>" /> <asp:TextBox ID="txtFechaAperturaInicio" runat="server" />
<dramcale:Calendar ID="CalendarFechaAperturaInicio" runat="server" DatePickerMode="true" TextBoxId="txtFechaAperturaInicio" />
<asp:Label ID="Label6" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OpeningDateTo %>" /> <asp:TextBox ID="txtFechaAperturaFinal" runat="server" />
<dramcale:Calendar ID="CalendarFechaAperturaFinal" runat="server" DatePickerMode="true" TextBoxId="txtFechaAperturaFinal" />
