<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchDODA" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnNew" runat="server" />
    <asp:Button ID="btnClear" runat="server" />
    <asp:UpdatePanel ID="udpDODA" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="Panel1" runat="server" />
    <asp:Label ID="lblTransactionNumber" runat="server" />
    <asp:TextBox ID="txtTransactionNumber" runat="server" />
    <asp:Label ID="lblMLStatus" runat="server" />
    <asp:DropDownList ID="ddlMLStatus" runat="server" />
    <asp:Label ID="lblIntegrationNumber" runat="server" />
    <asp:TextBox ID="txtIntegrationNumber" runat="server" />
    <asp:Label ID="lblSATStatus" runat="server" />
    <asp:DropDownList ID="ddlSATStatus" runat="server" />
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:RadioButtonList ID="rdbOperationType" runat="server" />
    <asp:Label ID="lblFastId" runat="server" />
    <asp:TextBox ID="txtFastId" runat="server" />
    <asp:Label ID="lblCustoms" runat="server" />
    <asp:DropDownList ID="ddlCustoms" runat="server" OnSelectedIndexChanged="ddlCustoms_SelectedIndexChanged" />
    <asp:Label ID="lblCAAT" runat="server" />
    <asp:TextBox ID="txtCAAT" runat="server" />
    <asp:Label ID="lblPatentNumber" runat="server" />
    <asp:DropDownList ID="ddlPatentNumber" runat="server" />
    <asp:Label ID="lblTransportId" runat="server" />
    <asp:TextBox ID="txtTransportId" runat="server" />
    <asp:Label ID="lblCustomsSection" runat="server" />
    <asp:DropDownList ID="ddlCustomsSection" runat="server" />
    <asp:Label ID="lblUniqueBadgeNumber" runat="server" />
    <asp:TextBox ID="txtUniqueBadgeNumber" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <asp:RadioButtonList ID="SelectDP" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:TextBox ID="txtNumeroPedimento" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Panel ID="pnlGrdDODA" runat="server" />
    <asp:GridView ID="grdDODA" runat="server" AutoGenerateColumns="true" OnRowCommand="grdDODA_RowCommand" OnSelectedIndexChanged="grdDODA_SelectedIndexChanged" OnRowDataBound="grdDODA_RowDataBound" OnPageIndexChanging="grdDODA_PageIndexChanging" />
    <asp:Label ID="lblPrueba" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
