<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportWebServiceLog" %>
<%-- Web service log report (Reportes page): date range, web service, successful records too --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtStartDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldTxtStartDate" runat="server" ControlToValidate="txtStartDate" Text="*" />
<dramcale:Calendar ID="cldDateStart" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="txtStartDateMaskedEdit" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="txtStartDateMaskedEdit_Validator" runat="server" ControlToValidate="txtStartDate" ControlExtender="txtStartDateMaskedEdit" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidatorTxtEndDate" runat="server" ControlToValidate="txtEndDate" Text="*" />
<dramcale:Calendar ID="cldDateEnd" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="txtEndDateMaskedEdit" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="txtEndDateMaskedEdit_Validator" runat="server" ControlToValidate="txtEndDate" ControlExtender="txtEndDateMaskedEdit" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WebService %>" /> <asp:DropDownList ID="ddlWebServices" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IncludeSuccessfulRecords %>" /> <asp:CheckBox ID="chkAddSuccessfulRecords" runat="server" />
