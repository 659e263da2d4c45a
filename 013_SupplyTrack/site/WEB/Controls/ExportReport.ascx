<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ExportReport" %>
<%-- Report of the export pedimentos of the company (by pedimento, customs, patent and dates) --%>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<asp:Label ID="lblPedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <asp:TextBox ID="txtPedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtDate" runat="server" />
<ajax:MaskedEditExtender ID="mskDate" runat="server" TargetControlID="txtDate" Mask="99/99/9999" MaskType="Date" />
<dramcale:Calendar ID="dateCal" runat="server" DatePickerMode="true" TextBoxId="txtDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditValidator ID="txtStartDateMaskedEdit_Validator" runat="server" ControlToValidate="txtDate" ControlExtender="mskDate" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtDateEnd" runat="server" />
<ajax:MaskedEditExtender ID="mskDateEnd" runat="server" TargetControlID="txtDateEnd" Mask="99/99/9999" MaskType="Date" />
<dramcale:Calendar ID="dateEndCal" runat="server" DatePickerMode="true" TextBoxId="txtDateEnd" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditValidator ID="txtEndDateMaskedEdit_Validator" runat="server" ControlToValidate="txtDateEnd" ControlExtender="mskDateEnd" Text="*" />
<asp:CompareValidator ID="compFechaFinal" runat="server" ControlToValidate="txtDateEnd" ControlToCompare="txtDate" Operator="GreaterThanEqual" Type="Date" Text="*" />
<asp:Label ID="lblAduana" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsOffice %>" /> <asp:TextBox ID="txtAduana" runat="server" />
<asp:Label ID="lblPatente" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:TextBox ID="txtPatente" runat="server" />
