<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_FDAClassification" %>
<%-- Pop_FDAClassification (module 07): the FDA classification of a material (IdParte) and its affirmations. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblProductCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProductCode %>" /> <asp:TextBox ID="txtProductCode" runat="server" />
    <asp:RequiredFieldValidator ID="rfvProductCode" runat="server" ControlToValidate="txtProductCode" Text="*" />
    <asp:Label ID="lblMarker" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Marker %>" /> <asp:TextBox ID="txtMarker" runat="server" />
    <asp:RequiredFieldValidator ID="rfvMarker" runat="server" ControlToValidate="txtMarker" Text="*" />
    <asp:Label ID="lblStorage" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Storage %>" /> <asp:DropDownList ID="ddlStorage" runat="server" />
    <asp:RangeValidator ID="rfvStorage" runat="server" ControlToValidate="ddlStorage" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="ddlCountry" runat="server" />
    <asp:RangeValidator ID="rfvCountry" runat="server" ControlToValidate="ddlCountry" MinimumValue="0" MaximumValue="999999999" Type="Double" Text="*" />
    <asp:Label ID="lblAffirmations" runat="server" />
    <asp:GridView ID="grdAffirmations" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdFDAAffirmation" OnRowEditing="grdAffirmationsRowEdit" OnRowCancelingEdit="grdAffirmationsCancelCommand" OnRowUpdating="grdAffirmationsRowUpdating" OnRowDeleting="grdAffirmationsRowDeleting">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Code %>"><ItemTemplate><%# Eval("Code") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtCode" runat="server" Text='<%# Eval("Code") %>' /></EditItemTemplate><FooterTemplate><asp:TextBox ID="txtAddCode" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Qualifier %>"><ItemTemplate><%# Eval("Qualifier") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtQualifier" runat="server" Text='<%# Eval("Qualifier") %>' /><asp:Label ID="lblValueError" runat="server" Visible="false" /></EditItemTemplate><FooterTemplate><asp:TextBox ID="txtAddQualifier" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" CausesValidation="false" /><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" CausesValidation="false" /><asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate><FooterTemplate><asp:Button ID="btnAddFDAAffirmation" Text="<%$ Resources:SupplyTrack, AddFDAAffirmation %>" runat="server" OnClick="btnAddFDAAffirmation_Click" CausesValidation="false" /></FooterTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnApplyFDAClassification" Text="<%$ Resources:SupplyTrack, ApplyFDAClassification %>" runat="server" OnClick="btnApplyFDAClassification_Click" />
    <asp:Button ID="btnDeleteConfiguration" Text="<%$ Resources:SupplyTrack, DeleteConfiguration %>" runat="server" OnClick="btnDeleteConfiguration_Click" />
</asp:Content>
