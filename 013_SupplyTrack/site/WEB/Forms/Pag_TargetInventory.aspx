<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TargetInventory" %>
<%-- Pag_TargetInventory (module 09): the target quantity of each material (part), filtered by number and description;
     a row's target quantity is edited in place (column 5, right 1562) and stored by UpdateInsertTargetQuantiy. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClearFields" runat="server" Text="X" OnClick="ClearFields_Click" />
    <table>
        <tr><td><asp:Label ID="lblPartNumber" Text="<%$ Resources:SupplyTrack, PartNumber %>" runat="server" /></td><td><asp:TextBox ID="txtPartNumber" runat="server" /><asp:HiddenField ID="HdnPertNumber" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblPartDescription" Text="<%$ Resources:SupplyTrack, PartDescription %>" runat="server" /></td><td><asp:TextBox ID="txtPartDescription" runat="server" /><asp:HiddenField ID="hdnPartDescription" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnFilter" runat="server" Text="OK" OnClick="Filter_Click" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Label ID="lblRecordsFound" runat="server" />
    <asp:GridView ID="grdTargetQuantities" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataKeyNames="IdParte"
        OnPageIndexChanging="grdTargetQuantities_PageIndexChanging" OnRowCancelingEdit="grdTargetQuantities_RowCancelingEdit"
        OnRowEditing="grdTargetQuantities_RowEditing" OnRowUpdating="grdTargetQuantities_RowUpdating">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartNumber %>"><ItemTemplate>
                <asp:Label ID="lblIdParte" runat="server" Text='<%# Eval("IdParte") %>' Visible="false" />
                <asp:Label ID="lblParteNumber" runat="server" Text='<%# Eval("PartNumber") %>' />
            </ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="PartDescription" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" ReadOnly="true" />
            <asp:BoundField DataField="UMPDescription" HeaderText="<%$ Resources:SupplyTrack, UMP %>" ReadOnly="true" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TargetQuantity %>">
                <ItemTemplate><%# Eval("TargetQuantity") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtTargetQuantity" runat="server" Text='<%# Eval("TargetQuantity") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="IdProcessingFile" ReadOnly="true" Visible="false" />
            <asp:CommandField ShowEditButton="true" EditText="..." UpdateText="OK" CancelText="X" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnUploadExcel" runat="server" Text="+" OnClick="btnUploadExcel_OnClick" />
</asp:Content>
