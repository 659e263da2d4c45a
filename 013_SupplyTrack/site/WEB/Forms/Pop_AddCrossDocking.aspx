<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddCrossDocking" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_AddCrossDocking (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpCrossDocking" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <obougrid:Grid ID="grdCrossDocking" runat="server" OnRowDataBound="grdCrossDocking_RowDataBound" />
    <obougrid:GridTemplate ID="AddTemplate" runat="server" />
    <obougrid:GridTemplate ID="equipmentNumberTemplate" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblDestiny" runat="server" />
    <webc:DropDownListEx ID="ddlDestiny" runat="server" />
    <asp:CompareValidator ID="cvDestiny" runat="server" ControlToValidate="?" Operator="DataTypeCheck" Type="String" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
