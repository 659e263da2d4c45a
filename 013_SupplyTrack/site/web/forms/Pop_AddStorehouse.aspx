<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddStorehouse" %>
<%-- Pop_AddStorehouse (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txbName" runat="server" />
    <asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txbName" ValidationGroup="Apply" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:DropDownList ID="ddlStatus" runat="server" />
    <asp:CompareValidator ID="cvStatus" runat="server" ControlToValidate="ddlStatus" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Default %>" /> <asp:CheckBox ID="chkDefault" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" ValidationGroup="Apply" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblError" runat="server" />
    <asp:GridView ID="grdStorehouses" runat="server" AutoGenerateColumns="false" DataKeyNames="IdStorehouse" OnRowEditing="grdStorehouses_RowEditing" OnRowDeleting="grdStorehouses_RowDeleting" OnRowUpdating="grdStorehouses_RowUpdating" OnRowCancelingEdit="grdStorehouses_CancelingEdit" OnRowDataBound="grdStorehouses_RowDataBound" OnPageIndexChanging="grdStorehouses_PageIndexChanging">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Warehouse %>"><ItemTemplate><%# Eval("StorehouseName") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txbStoreHouseNameEdit" runat="server" Text='<%# Eval("StorehouseName") %>' /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Status %>"><ItemTemplate><%# Eval("StatusWMSName") %></ItemTemplate><EditItemTemplate><asp:DropDownList ID="ddlStatusEdit" runat="server" /></EditItemTemplate></asp:TemplateField>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:CheckBox runat="server" Checked='<%# Eval("IsDefault") %>' Enabled="false" /></ItemTemplate><EditItemTemplate><asp:CheckBox ID="chkDefaultEdit" runat="server" Checked='<%# Eval("IsDefault") %>' /></EditItemTemplate></asp:TemplateField>
        <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="<%$ Resources:SupplyTrack, Edit %>" DeleteText="<%$ Resources:SupplyTrack, Delete %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
      </Columns>
    </asp:GridView>
</asp:Content>
