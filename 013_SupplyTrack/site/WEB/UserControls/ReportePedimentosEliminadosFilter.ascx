<%-- Filter of the deleted pedimentos report: pedimento, operation, patent, aduana, clave, consolidated or not, date type and interval or opening and deletion date ranges. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ReportePedimentosEliminadosFilter" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<asp:Label ID="lblPedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <asp:TextBox ID="txtPedimento" runat="server" />
<asp:Label ID="lblImportacion" runat="server" />
<asp:RadioButton ID="rbrImportacion" runat="server" GroupName="Operacion" />
<asp:Label ID="lblExportacion" runat="server" />
<asp:RadioButton ID="rbExportacion" runat="server" GroupName="Operacion" />
<asp:Label ID="lblAmbos" runat="server" />
<asp:RadioButton ID="rbAmbos" runat="server" Checked="true" GroupName="Operacion" />
<asp:Label ID="lblPatente" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:DropDownList ID="ddlPatente" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBrokerNumber_SelectedIndexChange" />
<asp:HiddenField ID="hdnBrokerNumberValue" runat="server" />
<asp:Label ID="lblAduana" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Aduana %>" /> <asp:DropDownList ID="ddlAduana" runat="server" />
<asp:Label ID="lblClave" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Clave %>" /> <asp:DropDownList ID="ddlClave" runat="server" />
<asp:Label ID="lblConsolidado" runat="server" />
<asp:RadioButton ID="rbConsolidado" runat="server" GroupName="Consolidado" />
<asp:Label ID="lblIndividual" runat="server" />
<asp:RadioButton ID="rbIndividual" runat="server" GroupName="Consolidado" />
<asp:Label ID="Label4" runat="server" />
<asp:RadioButton ID="rbAmbosPedimentos" runat="server" Checked="true" GroupName="Consolidado" />
<asp:Label ID="lblVisibility" runat="server" />
<asp:RadioButton ID="Visible" runat="server" GroupName="Visibilidad" Checked="true" AutoPostBack="true" OnCheckedChanged="OnCheckChanged" />
<asp:HiddenField ID="ValueHiddenField" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:RadioButton ID="invisible" runat="server" GroupName="Visibilidad" AutoPostBack="true" OnCheckedChanged="OnCheckChanged" />
<asp:Label ID="lblDateType" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateType %>" /> <asp:DropDownList ID="ddlDateType" runat="server" />
<asp:Label ID="lblDateInterval" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateInterval %>" /> <asp:DropDownList ID="ddlDateInterval" runat="server" />
<asp:Label ID="lblOpeningDate" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OpeningDateFrom %>" /> <asp:TextBox ID="txtStartOpeningDate" runat="server" />
<dramcale:Calendar ID="dteStartOpeningDate" runat="server" DatePickerMode="true" TextBoxId="txtStartOpeningDate" />
<asp:Label ID="Label6" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OpeningDateTo %>" /> <asp:TextBox ID="txtEndOpeningDate" runat="server" />
<dramcale:Calendar ID="dteEndOpeningDate" runat="server" DatePickerMode="true" TextBoxId="txtEndOpeningDate" />
<asp:Label ID="lblDeleteDate" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeletionDateFrom %>" /> <asp:TextBox ID="txtStartDeleteDate" runat="server" />
<dramcale:Calendar ID="dteStartDeleteDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDeleteDate" />
<asp:Label ID="Label2" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeletionDateTo %>" /> <asp:TextBox ID="txtEndDeleteDate" runat="server" />
<dramcale:Calendar ID="dteEndDeleteDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDeleteDate" />
