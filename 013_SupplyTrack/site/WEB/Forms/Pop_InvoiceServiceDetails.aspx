<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_InvoiceServiceDetails" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramcomb" Namespace="DrameTec.Combobox" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <obougrid:Grid ID="grdServiceItems" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdServiceItems_update" OnDeleteCommand="grdServiceItems_delete" OnRowDataBound="grdServiceItems_OnRowDataBound">
      <Columns>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, ContractDescription %>" DataField="ContractDescription" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tmpTaxes" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tmpDeleteService" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tmpComment" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <dramcomb:Combobox ID="cmbMethodType" runat="server" />
    <asp:HiddenField ID="hdnIdInvoice" runat="server" />
    <asp:HiddenField ID="hdnIdLocationSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdLocationCustomer" runat="server" />
    <asp:HiddenField ID="hdnInvoiceDate" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdCustomer" runat="server" />
    <asp:UpdatePanel ID="udpEditTaxes" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnEditTaxes" Text="<%$ Resources:SupplyTrack, EditTaxes %>" runat="server" OnClick="btnEditTaxes_Click" />
    <asp:DropDownList ID="ddl" runat="server" />
    <dramwind:Window ID="wdwTaxes" runat="server" />
    <asp:UpdatePanel ID="udpTaxes" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdTaxes" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdTaxes_update" OnDeleteCommand="grdTaxes_delete">
      <Columns>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="EditTaxOverTaxNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditTaxOverTaxEditView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="editBtnTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="updateBtnTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnIdInvoiceServiceDetail" runat="server" />
    <input type="button" id="btnCloseTaxes" value="<%$ Resources:SupplyTrack, CloseTaxes %>" runat="server" />
</asp:Content>
