<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_GenericLayout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <asp:DropDownList ID="ddLayout" runat="server" />
    <asp:CompareValidator ID="vldLayout" runat="server" ControlToValidate="ddLayout" Operator="DataTypeCheck" Type="String" />
    <asp:LinkButton ID="lnkLayout" runat="server" OnClick="lnkLayout_OnClick" />
    <asp:FileUpload ID="uplSupplier" runat="server" />
    <asp:RequiredFieldValidator ID="rfvUplSupplier" runat="server" ControlToValidate="uplSupplier" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnUploadFile" runat="server" OnClick="btnUploadFile_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
