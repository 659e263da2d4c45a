<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_FDAClassification" %>
<%-- Pop_FDAClassification (module 07): the FDA classification of a material (IdParte) and its affirmations. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClose" runat="server" />
    <asp:Label ID="lblProductCode" runat="server" />
    <asp:TextBox ID="txtProductCode" runat="server" />
    <asp:RequiredFieldValidator ID="rfvProductCode" runat="server" ControlToValidate="txtProductCode" />
    <asp:Label ID="lblMarker" runat="server" />
    <asp:TextBox ID="txtMarker" runat="server" />
    <asp:RequiredFieldValidator ID="rfvMarker" runat="server" ControlToValidate="txtMarker" />
    <asp:Label ID="lblStorage" runat="server" />
    <asp:DropDownList ID="ddlStorage" runat="server" />
    <asp:RangeValidator ID="rfvStorage" runat="server" ControlToValidate="ddlStorage" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:DropDownList ID="ddlCountry" runat="server" />
    <asp:RangeValidator ID="rfvCountry" runat="server" ControlToValidate="ddlCountry" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <asp:Label ID="lblAffirmations" runat="server" />
    <asp:GridView ID="grdAffirmations" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdFDAAffirmation" OnRowEditing="grdAffirmationsRowEdit" OnRowCancelingEdit="grdAffirmationsCancelCommand" OnRowUpdating="grdAffirmationsRowUpdating" OnRowDeleting="grdAffirmationsRowDeleting">
      <Columns>
        <asp:TemplateField><ItemTemplate><%# Eval("Code") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtCode" runat="server" Text='<%# Eval("Code") %>' /></EditItemTemplate><FooterTemplate><asp:TextBox ID="txtAddCode" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><%# Eval("Qualifier") %></ItemTemplate><EditItemTemplate><asp:TextBox ID="txtQualifier" runat="server" Text='<%# Eval("Qualifier") %>' /><asp:Label ID="lblValueError" runat="server" Visible="false" /></EditItemTemplate><FooterTemplate><asp:TextBox ID="txtAddQualifier" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnEdit" runat="server" CommandName="Edit" CausesValidation="false" /><asp:Button ID="btnDelete" runat="server" CommandName="Delete" CausesValidation="false" /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdate" runat="server" CommandName="Update" CausesValidation="false" /><asp:Button ID="btnCancel" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate><FooterTemplate><asp:Button ID="btnAddFDAAffirmation" runat="server" OnClick="btnAddFDAAffirmation_Click" CausesValidation="false" /></FooterTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnApplyFDAClassification" runat="server" OnClick="btnApplyFDAClassification_Click" />
    <asp:Button ID="btnDeleteConfiguration" runat="server" OnClick="btnDeleteConfiguration_Click" />
</asp:Content>
