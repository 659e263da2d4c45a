<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_TPSInvoiceDetail" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnIdInvoice" runat="server" />
    <asp:HiddenField ID="hdnIdLocationSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdLocationCustomer" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdCustomer" runat="server" />
    <asp:HiddenField ID="hdnInvoiceDate" runat="server" />
    <asp:HiddenField ID="HiddenFieldTPSID" runat="server" />
    <asp:HiddenField ID="HiddenFieldCerrar" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    Item <asp:TextBox ID="txtItem" runat="server" />
    <asp:RegularExpressionValidator ID="revItem" runat="server" ControlToValidate="txtItem" ValidationExpression=".*" />
    Quantity <asp:TextBox ID="txtQuantity" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorQuantity" runat="server" ControlToValidate="txtQuantity" />
    <asp:RegularExpressionValidator ID="revQuantity" runat="server" ControlToValidate="txtQuantity" ValidationExpression=".*" />
    Service number <asp:TextBox ID="txtServiceNumber" runat="server" />
    <asp:HiddenField ID="hdnIdService" runat="server" />
    Unit price <asp:TextBox ID="txtUnitPrice" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorUnitPrice" runat="server" ControlToValidate="txtUnitPrice" />
    <asp:RegularExpressionValidator ID="revUnitaryPrice" runat="server" ControlToValidate="txtUnitPrice" ValidationExpression=".*" />
    <asp:HiddenField ID="hdnIdAnnex" runat="server" />
    <input type="radio" id="rdbNational" runat="server" />
    <input type="radio" id="rdbInternational" runat="server" />
    <input type="radio" id="rdbOwn" runat="server" />
    <input type="radio" id="rdbThird" runat="server" />
    Comments <asp:TextBox ID="txtComments" runat="server" />
    <asp:Label ID="lblInfoAnnexDescription" runat="server" />
    <asp:Label ID="lblInfoServiceDescripcion" runat="server" />
    <div id="divContract" runat="server"></div>
    Add contract <asp:TextBox ID="txtAddContract" runat="server" />
    <asp:HiddenField ID="hdnAddIdContract" runat="server" />
    Auto comp buyer <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <obougrid:Grid ID="grdTaxes" runat="server" AutoGenerateColumns="false" Onupdate="grdTaxes_update">
      <Columns>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="SelectTax" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="RateNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="TaxOverTaxNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:Button ID="ButtonAdd" Text="Add" runat="server" OnClick="ButtonAdd_Click" />
    <asp:UpdatePanel ID="udpAuxiliar" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnValidateService" Text="Validate service" runat="server" OnClick="btnValidateService_Click" />
    <asp:Button ID="btnContract" Text="Contract" runat="server" OnClick="btnContract_Click" />
<script type="text/javascript">
function ValidateService(idService) { stControl('hdnIdService').value = idService; }
</script>
</asp:Content>
