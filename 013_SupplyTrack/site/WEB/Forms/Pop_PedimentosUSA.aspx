<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PedimentosUSA" %>
<%-- Pag_PedimentosUSA (module 03) at the path its opener (Pag_DODA) and its own web method address use. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblOperationTypeUSA" runat="server" />
    <asp:DropDownList ID="ddlOperationTypeUSA" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlOperationType_SelectedIndexChanged" />
    <asp:RequiredFieldValidator ID="rfvddl" runat="server" ControlToValidate="txtValue" Text="*" />
    <asp:Label ID="lblValue" runat="server" />
    <asp:TextBox ID="txtValue" runat="server" />
    <asp:RequiredFieldValidator ID="rfvOperationType" runat="server" ControlToValidate="ddlOperationTypeUSA" InitialValue="-1" Text="*" />
    <asp:CustomValidator ID="cusError" runat="server" />
    <asp:Label ID="lblMjeError" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnSave" Text="<%$ Resources:SupplyTrack, Save %>" runat="server" OnClick="btnSave_OnClick" />
    <asp:GridView ID="grdPedimentosUSA" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdPedimentosUSA_PageIndexChanging" OnRowDataBound="grdPedimentosUSA_RowDataBound">
      <Columns>
        <asp:BoundField DataField="DescripcionPedType" HeaderText="<%$ Resources:SupplyTrack, PedimentoType %>" />
        <asp:BoundField DataField="Value" HeaderText="<%$ Resources:SupplyTrack, Value %>" />
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CausesValidation="false" CommandArgument='<%# Eval("IdPedimentoUSA") %>' OnClick="btnDelete_Click" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
</asp:Content>
