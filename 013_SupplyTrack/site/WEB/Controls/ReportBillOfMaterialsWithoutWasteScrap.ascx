<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReportBillOfMaterialsWithoutWasteScrap" %>
<%-- Bill of materials without waste and scrap (Reportes page): standard or actual, by date range and part or by model --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Label ID="lblResultsType" runat="server" />
<asp:RadioButton ID="rdbStandard" runat="server" GroupName="BOMType" Checked="true" />
<asp:RadioButton ID="rdbActual" runat="server" GroupName="BOMType" />
<asp:Label ID="lblResultsBy" runat="server" />
<asp:RadioButton ID="rdbRange" runat="server" GroupName="ResultsBy" Checked="true" AutoPostBack="true" OnCheckedChanged="RadioButton_CheckedChanged" />
<asp:RadioButton ID="rdbModel" runat="server" GroupName="ResultsBy" AutoPostBack="true" OnCheckedChanged="RadioButton_CheckedChanged" />
<asp:Label ID="lblResultsFilters" runat="server" />
<asp:Panel ID="pnlRange" runat="server">
<asp:Label ID="lblDateRange" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtStartDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator_values" runat="server" ControlToValidate="txtStartDate" Text="*" />
<dramcale:Calendar ID="dtpStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="txtStartDateMaskedEdit" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="txtStartDateMaskedEdit_Validator" runat="server" ControlToValidate="txtStartDate" ControlExtender="txtStartDateMaskedEdit" Text="*" />
<asp:Label ID="lblDateTo" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtEndDate" Text="*" />
<dramcale:Calendar ID="dtpEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="txtEndDateMaskedEdit" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="txtEndDateMaskedEdit_Validator" runat="server" ControlToValidate="txtEndDate" ControlExtender="txtEndDateMaskedEdit" Text="*" />
<asp:Label ID="Label3" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <uc:SupplyTrackAutocompleteAdd ID="acPart" runat="server" WebServiceType="Part" />
</asp:Panel>
<asp:Panel ID="pnlModel" runat="server" Visible="false">
<asp:Label ID="lblModel" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <uc:SupplyTrackAutocompleteAdd ID="acModel" runat="server" WebServiceType="Modelo" />
<asp:Label ID="lblModelDate" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ModelDate %>" /> <asp:TextBox ID="txtModelDate" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtModelDate" Text="*" />
<dramcale:Calendar ID="dtpModelDate" runat="server" DatePickerMode="true" TextBoxId="txtModelDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtModelDate" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlToValidate="txtModelDate" ControlExtender="MaskedEditExtender1" Text="*" />
</asp:Panel>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Explode %>" /> <asp:CheckBox ID="chkExplode" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NoWaste %>" /> <asp:CheckBox ID="chkNoWaste" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NoScrap %>" /> <asp:CheckBox ID="chkNoScrap" runat="server" />
