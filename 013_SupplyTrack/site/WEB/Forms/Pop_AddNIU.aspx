<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddNIU" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_AddNIU: the DODA page's NIU link (Pag_DODA, ?IdDoda=N) opens the lines of its DODA and the NIU each one is given,
     the job of Pag_AddNIU (module 07), whose class this markup binds. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lbltle" runat="server"></div>
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:GridView ID="grdNIU" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowEditing="grdNIU_RowEditing" OnRowUpdating="grdNIU_RowUpdating" OnRowCancelingEdit="grdNIU_RowCancelingEdit" OnPageIndexChanging="grdNIU_PageIndexChanging">
        <Columns>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdDODADetail" runat="server" Text='<%# Eval("IdDODADetail") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="PedimentNumber" HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>" ReadOnly="true" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, NIU %>">
                <ItemTemplate><%# Eval("DTANIU") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtNIU" runat="server" Text='<%# Eval("DTANIU") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowEditButton="true" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        </Columns>
    </asp:GridView>
    <asp:Panel ID="pnlPopup" runat="server" />
    <ajax:ModalPopupExtender ID="ModalPopupExtender1" runat="server" />
</asp:Content>
