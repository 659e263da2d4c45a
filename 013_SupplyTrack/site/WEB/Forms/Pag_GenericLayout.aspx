<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_GenericLayout" %>
<%-- Pag_GenericLayout (module 24): the generic layouts defined for the company (and the VUCEM pedimentos list and OEM
     transfer proof ones); a layout's file downloaded, a filled one uploaded and loaded. --%>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Layout %>" /> <asp:DropDownList ID="ddLayout" runat="server" />
    <asp:CompareValidator ID="vldLayout" runat="server" ControlToValidate="ddLayout" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:LinkButton ID="lnkLayout" Text="<%$ Resources:SupplyTrack, Layout %>" runat="server" OnClick="lnkLayout_OnClick" CausesValidation="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <asp:FileUpload ID="uplSupplier" runat="server" />
    <asp:RequiredFieldValidator ID="rfvUplSupplier" runat="server" ControlToValidate="uplSupplier" Text="*" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnUploadFile" Text="<%$ Resources:SupplyTrack, UploadFile %>" runat="server" OnClick="btnUploadFile_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
