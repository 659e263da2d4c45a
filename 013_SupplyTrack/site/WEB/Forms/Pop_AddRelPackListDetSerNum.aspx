<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddRelPackListDetSerNum" %>
<%@ Register TagPrefix="oboulist" Namespace="Obout.ListBox" Assembly="Obout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpAddPackingList" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblSerNum" runat="server" />
    <asp:TextBox ID="txtSerNum" runat="server" />
    <asp:RequiredFieldValidator ID="rfvSerNum" runat="server" ControlToValidate="txtSerNum" Text="*" />
    <asp:Button ID="btnAdd" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Label ID="lblItemtoRelate" runat="server" />
    <asp:Label ID="lblItemRelated" runat="server" />
    <asp:Label ID="lblSerialNumberRelate" runat="server" />
    <asp:Label ID="lblSerialNumberRelated" runat="server" />
    <oboulist:ListBox ID="lsbItemtoRelate" runat="server" />
    <asp:Button ID="btnAddRelation" Text="<%$ Resources:SupplyTrack, AddRelation %>" runat="server" OnClick="btnAddRelation_Click" />
    <asp:Button ID="btnDeleteRelation" Text="<%$ Resources:SupplyTrack, DeleteRelation %>" runat="server" OnClick="btnDeleteRelation_Click" />
    <asp:Button ID="btnAddAllRelation" Text="<%$ Resources:SupplyTrack, RelateAll %>" runat="server" OnClick="btnAddAllRelation_Click" />
    <asp:Button ID="btndeleteAllRelation" Text="<%$ Resources:SupplyTrack, DeleteAllRelations %>" runat="server" OnClick="btndeleteAllRelation_Click" />
    <oboulist:ListBox ID="lsbItemRelated" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <asp:Label ID="lblExceptions" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
