<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_GenerateValidationFile" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClear" runat="server" OnClick="btnClear_Click" />
    <asp:Label ID="lblBrokerNumber" runat="server" />
    <asp:DropDownList ID="ddlBrokerNumber" runat="server" OnSelectedIndexChange="ddlBrokerNumber_SelectedIndexChange" />
    <asp:HiddenField ID="hdnBrokerNumberValue" runat="server" />
    <asp:CompareValidator ID="cvBrokerNumber" runat="server" ControlToValidate="ddlBrokerNumber" Operator="DataTypeCheck" Type="String" />
    <asp:Label ID="lblCustomNumber" runat="server" />
    <asp:DropDownList ID="ddlCustomNumber" runat="server" />
    <asp:CompareValidator ID="cvCustomNumber" runat="server" ControlToValidate="ddlCustomNumber" Operator="DataTypeCheck" Type="String" />
    <asp:Label ID="lblGALDARIONumber" runat="server" />
    <asp:TextBox ID="txtGALDARIONumber" runat="server" />
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:RadioButtonList ID="rblOperationType" runat="server" />
    <asp:Label ID="lblGALDARIOCode" runat="server" />
    <asp:DropDownList ID="ddlGALDARIOCode" runat="server" />
    <asp:Label ID="lblRegime" runat="server" />
    <asp:DropDownList ID="ddlRegime" runat="server" />
    <asp:Label ID="lblConsolidated" runat="server" />
    <asp:RadioButtonList ID="rblConsolidated" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblErrorMessage" runat="server" />
    <asp:GridView ID="grdResults" runat="server" AutoGenerateColumns="true" OnRowDataBound="grdResults_RowDataBound" OnPageIndexChanging="grdResults_PageIndexChanging" />
    <asp:Button ID="btnGenerateSaaim3" runat="server" />
    <asp:UpdatePanel ID="udpPanel" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgPrevalidatorCode" runat="server" />
    <asp:Label ID="lblPrevalidadorCode" runat="server" />
    <asp:TextBox ID="txtPrevalidatorCode" runat="server" />
    <asp:RequiredFieldValidator ID="reqtxtPrevalidatorCode" runat="server" ControlToValidate="txtPrevalidatorCode" />
    <asp:Button ID="btnGenerateValidationFile" runat="server" OnClick="btnGenerateValidationFile_Click" />
    <asp:Button ID="btnClosedlg" runat="server" />
</asp:Content>
