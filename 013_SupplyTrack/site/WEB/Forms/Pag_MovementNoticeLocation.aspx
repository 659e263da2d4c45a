<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Pag_MovementNoticeLocation" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_MovementNoticeLocation (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" CausesValidation="false" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblPersonData" runat="server" />
    <asp:Label ID="lblLocationNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AddressType %>" /> <asp:DropDownList ID="ddlAddressType" runat="server" />
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="txtCURP" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtStartDate" runat="server" />
    <dramcale:Calendar ID="CalCalendarStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtEndDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="CalendarEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="rfvSupplierLocation" runat="server" ControlToValidate="ddlPatente" Text="*" />
    <asp:Label ID="lblClavePlanta" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PlantCode %>" /> <asp:TextBox ID="txtClavePlanta" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="ddlAddressType" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtEndDate" Text="*" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtEndDate" Text="*" />
    CURP <asp:TextBox ID="txtCURP" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtEndDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:DropDownList ID="ddlPatente" runat="server" />
    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtEndDate" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Acknowledgment %>" /> <asp:TextBox ID="txtAcknoledgment" runat="server" />
    <input type="button" id="btnImagen" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <asp:CustomValidator ID="CustomValidator1" runat="server" Text="*" />
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnValidate" Text="<%$ Resources:SupplyTrack, Validate %>" runat="server" OnClick="btnValidate_Click" />
    <asp:Button ID="btnGenerateValidationFile" Text="<%$ Resources:SupplyTrack, GenerateValidationFile %>" runat="server" OnClick="btnGenerateValidationFile_Click" />
    <asp:Button ID="btnConsultAnswer" Text="<%$ Resources:SupplyTrack, ConsultAnswer %>" runat="server" OnClick="btnConsultarAnswer_Click" CausesValidation="false" />
    <dramwind:Dialog ID="dlgMovementType" runat="server">
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MovementType %>" /> <asp:RadioButtonList ID="rblMovementType" runat="server" DataSource='<%# getMovementType() %>' DataTextField="Description" DataValueField="IdMovementNoticeLng" />
        <asp:Button ID="btnApplyMessage" Text="<%$ Resources:SupplyTrack, ApplyMessage %>" runat="server" OnClick="btnApplyMessage_Click" />
        <asp:Button ID="btnCancelMessage" Text="<%$ Resources:SupplyTrack, CancelMessage %>" runat="server" OnClientClick="dlgMovementType.Close(); return false;" />
    </dramwind:Dialog>
</asp:Content>
