<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportMaterialVariance" %>
<%-- Report of the variances of a material's quantities by work order and modification date --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Label ID="lblPart" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <uc:SupplyTrackAutocompleteAdd ID="acPart" runat="server" WebServiceType="Part" />
<asp:Label ID="lblWorkOrder" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WorkOrder %>" /> <asp:TextBox ID="txtWorkOrder" runat="server" />
<asp:Label ID="lblModificationDate" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtStartDate" runat="server" />
<dramcale:Calendar ID="cldDateStart" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="txtStartDateMaskedEdit" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="txtStartDateMaskedEdit_Validator" runat="server" ControlToValidate="txtStartDate" ControlExtender="txtStartDateMaskedEdit" Text="*" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator_values" runat="server" ControlToValidate="txtStartDate" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
<dramcale:Calendar ID="cldDateEnd" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="txtEndDateMaskedEdit" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="txtEndDateMaskedEdit_Validator" runat="server" ControlToValidate="txtEndDate" ControlExtender="txtEndDateMaskedEdit" Text="*" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtEndDate" Text="*" />
