<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ExportReport" %>
<%-- Report of the export pedimentos of the company (by pedimento, customs, patent and dates) --%>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<asp:Label ID="lblPedimento" runat="server" />
Pedimento <asp:TextBox ID="txtPedimento" runat="server" />
Date <asp:TextBox ID="txtDate" runat="server" />
<ajax:MaskedEditExtender ID="mskDate" runat="server" TargetControlID="txtDate" Mask="99/99/9999" MaskType="Date" />
<dramcale:Calendar ID="dateCal" runat="server" DatePickerMode="true" TextBoxId="txtDate" />
<ajax:MaskedEditValidator ID="txtStartDateMaskedEdit_Validator" runat="server" ControlToValidate="txtDate" ControlExtender="mskDate" Text="*" />
Date end <asp:TextBox ID="txtDateEnd" runat="server" />
<ajax:MaskedEditExtender ID="mskDateEnd" runat="server" TargetControlID="txtDateEnd" Mask="99/99/9999" MaskType="Date" />
<dramcale:Calendar ID="dateEndCal" runat="server" DatePickerMode="true" TextBoxId="txtDateEnd" />
<ajax:MaskedEditValidator ID="txtEndDateMaskedEdit_Validator" runat="server" ControlToValidate="txtDateEnd" ControlExtender="mskDateEnd" Text="*" />
<asp:CompareValidator ID="compFechaFinal" runat="server" ControlToValidate="txtDateEnd" ControlToCompare="txtDate" Operator="GreaterThanEqual" Type="Date" Text="*" />
<asp:Label ID="lblAduana" runat="server" />
Aduana <asp:TextBox ID="txtAduana" runat="server" />
<asp:Label ID="lblPatente" runat="server" />
Patente <asp:TextBox ID="txtPatente" runat="server" />
