<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Pag_MovementNoticeLocation" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_MovementNoticeLocation (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="Manager" runat="server" />
    <asp:Button ID="btnClear" runat="server" OnClick="btnClear_Click" />
    <input type="button" id="btnClose" runat="server" />
    <asp:Label ID="lblPersonData" runat="server" />
    <asp:Label ID="lblLocationNumber" runat="server" />
    <asp:DropDownList ID="ddlAddressType" runat="server" />
    <asp:CompareValidator ID="compPais" runat="server" ControlToValidate="txtCURP" Operator="DataTypeCheck" Type="String" />
    <asp:TextBox ID="txtStartDate" runat="server" />
    <dramcale:Calendar ID="CalCalendarStartDate" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtEndDate" />
    <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="CalendarEndDate" runat="server" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" />
    <asp:RequiredFieldValidator ID="rfvSupplierLocation" runat="server" ControlToValidate="ddlPatente" />
    <asp:Label ID="lblClavePlanta" runat="server" />
    <asp:TextBox ID="txtClavePlanta" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="ddlAddressType" ValidationExpression=".*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtEndDate" />
    <asp:Label ID="Label2" runat="server" />
    <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtEndDate" />
    <asp:TextBox ID="txtCURP" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtEndDate" />
    <asp:DropDownList ID="ddlPatente" runat="server" />
    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtEndDate" Operator="DataTypeCheck" Type="String" />
    <asp:TextBox ID="txtAcknoledgment" runat="server" />
    <input type="button" id="btnImagen" runat="server" />
    <asp:CustomValidator ID="CustomValidator1" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnValidate" runat="server" OnClick="btnValidate_Click" />
    <asp:Button ID="btnGenerateValidationFile" runat="server" OnClick="btnGenerateValidationFile_Click" />
    <asp:Button ID="btnConsultAnswer" runat="server" />
    <dramwind:Dialog ID="dlgMovementType" runat="server" />
    <asp:RadioButtonList ID="rblMovementType" runat="server" />
    <asp:Button ID="btnApplyMessage" runat="server" OnClick="btnApplyMessage_Click" />
    <asp:Button ID="btnCancelMessage" runat="server" />
</asp:Content>
