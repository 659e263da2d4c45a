<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchBLMaster" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnNew" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnNewSearch" runat="server" OnClick="btnNewSearch_Click" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:UpdatePanel ID="udpTransportType" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <webc:DropDownListEx ID="ddlTransportType" runat="server" />
    <asp:ObjectDataSource ID="odsTransportType" runat="server" OnObjectCreating="odsTransportType_ObjectCreating" OnSelected="odsTransportType_Selected" OnSelecting="odsTransportType_Selecting" />
    <asp:UpdatePanel ID="udpLogisticRoute" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtLogisticRouteNumber" runat="server" />
    <asp:HiddenField ID="hdnIdLogisticRoute" runat="server" />
    <asp:TextBox ID="txtBlMasterNumber" runat="server" />
    <asp:UpdatePanel ID="udpCarrier" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:HiddenField ID="hdnCarrier" runat="server" />
    <asp:Button ID="btnCarrier" runat="server" />
    <input type="button" id="btnSearchCarrier" runat="server" />
    <asp:Label ID="lblCarrierDescription" runat="server" />
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdBlMasters" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdBlMasters_PageIndexChanging" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
