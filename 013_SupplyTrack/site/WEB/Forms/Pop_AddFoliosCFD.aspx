<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddFoliosCFD" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdateTexts" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="btnClearFields" runat="server" OnClick="btnClearFields_Click" />
    <table><tr id="trSupplier" runat="server"><td></td></tr></table>
    <uc:SupplyTrackSearchEntity ID="searchSupplier" runat="server" />
    <asp:CompareValidator ID="validateSupplier" runat="server" ControlToValidate="txtAppYear" Operator="DataTypeCheck" Type="String" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblinicialFolio" runat="server" />
    <asp:TextBox ID="txtInicialFolio" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtValidity" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtValidity" ValidationExpression=".*" />
    <asp:Label ID="lblFinalFolio" runat="server" />
    <asp:TextBox ID="txtFinalFolio" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtValidity" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtValidity" ValidationExpression=".*" />
    <asp:Label ID="lblSerie" runat="server" />
    <asp:TextBox ID="txtSerie" runat="server" />
    <asp:Label ID="lblApDate" runat="server" />
    <asp:TextBox ID="txtApprov" runat="server" />
    <dramcale:Calendar ID="calendarDate" runat="server" />
    <ajax:MaskedEditExtender ID="meetxtApprov" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtValidity" />
    <ajax:MaskedEditValidator ID="mevtxtApprov" runat="server" />
    <asp:CompareValidator ID="cmptxtApprov" runat="server" ControlToValidate="txtApprov" Operator="DataTypeCheck" Type="String" />
    <asp:Label ID="lblApYear" runat="server" />
    <asp:TextBox ID="txtAppYear" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtValidity" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtValidity" ValidationExpression=".*" />
    <asp:Label ID="lblAppNumber" runat="server" />
    <asp:TextBox ID="txtAppNumber" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtValidity" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtValidity" ValidationExpression=".*" />
    <asp:Label ID="lblFormatDate" runat="server" />
    <asp:Label ID="lblVigencia" runat="server" />
    <asp:TextBox ID="txtValidity" runat="server" />
    <dramcale:Calendar ID="calendar1" runat="server" />
    <ajax:MaskedEditExtender ID="meetxtValidity" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtValidity" />
    <ajax:MaskedEditValidator ID="mevtxtValidity" runat="server" />
    <asp:CompareValidator ID="cmptxtValidity" runat="server" ControlToValidate="txtValidity" Operator="DataTypeCheck" Type="String" />
    <asp:Label ID="lblFormatDate0" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:UpdatePanel ID="updateGrid" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdFolios" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdFolios_PageIndexChanging" />
</asp:Content>
