<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddStorehouse" %>
<%-- Pop_AddStorehouse (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:Button ID="btnNew" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnClose" runat="server" />
    <asp:TextBox ID="txbName" runat="server" />
    <asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txbName" />
    <asp:DropDownList ID="ddlStatus" runat="server" />
    <asp:CompareValidator ID="cvStatus" runat="server" ControlToValidate="ddlStatus" Operator="DataTypeCheck" Type="String" />
    <asp:CheckBox ID="chkDefault" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblError" runat="server" />
    <asp:GridView ID="grdStorehouses" runat="server" AutoGenerateColumns="true" OnRowEditing="grdStorehouses_RowEditing" OnRowDeleting="grdStorehouses_RowDeleting" OnRowUpdating="grdStorehouses_RowUpdating" OnCancelingEdit="grdStorehouses_CancelingEdit" OnRowDataBound="grdStorehouses_RowDataBound" OnPageIndexChanging="grdStorehouses_PageIndexChanging" />
</asp:Content>
