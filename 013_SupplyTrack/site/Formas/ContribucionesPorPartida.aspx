<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.ContribucionesPorPartida" %>
<%-- ContribucionesPorPartida (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="ContribucionesPorPrepedimento" runat="server">
<script src="../WEB/Resources/Scripts/SupplyTrack.js" type="text/javascript"></script>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="New_Contribucion" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:GridView ID="grdContribuciones" runat="server" AutoGenerateColumns="false" DataKeyNames="IdContribucionesXPedimento,IdPartida,IdCuota,IdTasasXPedimentoSAAIM3" OnPageIndexChanging="grdContribuciones_PageIndexChanging" OnRowEditing="grdContribuciones_RowEditing" OnRowUpdating="grdContribuciones_RowUpdating" OnRowCancelingEdit="grdContribuciones_RowCancelingEdit" OnRowDeleting="grdContribuciones_RowDeleting" OnRowCommand="grdContribuciones_RowCommand">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>"><ItemTemplate><%# Eval("NumeroPartida") %></ItemTemplate>
          <EditItemTemplate><asp:DropDownList ID="ddlPedimentoItems" runat="server" DataSource='<%# lstPartidasXPedimentos() %>' DataTextField="Value" DataValueField="ID" /></EditItemTemplate>
          <FooterTemplate><asp:DropDownList ID="ddlPedimentoItemsN" runat="server" DataSource='<%# lstPartidasXPedimentos() %>' DataTextField="Value" DataValueField="ID" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Contribution %>"><ItemTemplate><%# Eval("Contribucion") %></ItemTemplate>
          <EditItemTemplate><asp:DropDownList ID="ddlTaxes" runat="server" DataSource='<%# lstTaxesNivelPartida() %>' DataTextField="Value" DataValueField="ID" /></EditItemTemplate>
          <FooterTemplate><asp:DropDownList ID="ddlTaxesN" runat="server" DataSource='<%# lstTaxesNivelPartida() %>' DataTextField="Value" DataValueField="ID" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PaymentForm %>"><ItemTemplate><%# Eval("FormaPago") %></ItemTemplate>
          <EditItemTemplate><asp:DropDownList ID="ddlPaymentsForms" runat="server" DataSource='<%# lstPaymentForm() %>' DataTextField="Value" DataValueField="ID" /></EditItemTemplate>
          <FooterTemplate><asp:DropDownList ID="ddlPaymentsFormsN" runat="server" DataSource='<%# lstPaymentForm() %>' DataTextField="Value" DataValueField="ID" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate><%# Eval("Importe") %></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtAmount" runat="server" Text='<%# Eval("Importe") %>' /></EditItemTemplate>
          <FooterTemplate><asp:TextBox ID="txtAmountN" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Rate %>"><ItemTemplate><%# Eval("Tasa") %></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtTaxValue" runat="server" Text='<%# Eval("Tasa") %>' /></EditItemTemplate>
          <FooterTemplate><asp:TextBox ID="txtTaxValueN" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RateType %>"><ItemTemplate><%# Eval("TipoTasa") %></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtRateType" runat="server" Text='<%# Eval("TipoTasa") %>' /></EditItemTemplate>
          <FooterTemplate><asp:TextBox ID="txtRateTypeN" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField><FooterTemplate><asp:LinkButton ID="lnkAddNew" Text="<%$ Resources:SupplyTrack, AddNew %>" runat="server" CommandName="AddNew" /><asp:LinkButton ID="lnkCancelNew" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="CancelNew" /></FooterTemplate></asp:TemplateField>
        <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="<%$ Resources:SupplyTrack, Edit %>" DeleteText="<%$ Resources:SupplyTrack, Delete %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
      </Columns>
    </asp:GridView>
    <asp:GridView ID="grdContribucionesEditable" runat="server" AutoGenerateColumns="false" Visible="false" DataKeyNames="IdContribucionesXPedimento,IdPartida,IdCuota,IdTasasXPedimentoSAAIM3" OnRowDataBound="grdContribucionesEditable_RowDataBound">
      <Columns>
        <asp:TemplateField><HeaderTemplate><asp:DropDownList ID="ddlTaxesAll" runat="server" DataSource='<%# lstTaxesNivelPartida() %>' DataTextField="Value" DataValueField="ID" /><asp:Button ID="btnFiltrarXTaxName" Text="<%$ Resources:SupplyTrack, Filter %>" runat="server" CausesValidation="false" OnClick="btnFiltrarXTaxName_Click" /></HeaderTemplate>
          <ItemTemplate><asp:CheckBox ID="chkContribuciones" runat="server" AutoPostBack="true" OnCheckedChanged="chkContribuciones_CheckedChanged" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>"><ItemTemplate><%# Eval("NumeroPartida") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Contribution %>"><ItemTemplate><asp:DropDownList ID="ddlTaxes" runat="server" DataSource='<%# lstTaxesNivelPartida() %>' DataTextField="Value" DataValueField="ID" SelectedValue='<%# Eval("IdCuota") %>' /><asp:CompareValidator ID="compTaxes" runat="server" ControlToValidate="ddlTaxes" Operator="NotEqual" ValueToCompare="-1" Enabled="false" Text="*" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PaymentForm %>"><ItemTemplate><asp:DropDownList ID="ddlPaymentsForms" runat="server" DataSource='<%# lstPaymentForm() %>' DataTextField="Value" DataValueField="ID" SelectedValue='<%# Eval("IdFormaPagoCatalogo") %>' /><asp:CompareValidator ID="compPaymentsForms" runat="server" ControlToValidate="ddlPaymentsForms" Operator="NotEqual" ValueToCompare="-1" Enabled="false" Text="*" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate><asp:TextBox ID="txtAmount" runat="server" Text='<%# Eval("Importe") %>' /><asp:RequiredFieldValidator ID="reqAmount" runat="server" ControlToValidate="txtAmount" Enabled="false" Text="*" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Rate %>"><ItemTemplate><asp:TextBox ID="txtTaxValue" runat="server" Text='<%# Eval("Tasa") %>' /><asp:RequiredFieldValidator ID="reqTaxValue" runat="server" ControlToValidate="txtTaxValue" Enabled="false" Text="*" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RateType %>"><ItemTemplate><asp:TextBox ID="txtRateType" runat="server" Text='<%# Eval("TipoTasa") %>' /><asp:RequiredFieldValidator ID="reqRateType" runat="server" ControlToValidate="txtRateType" Enabled="false" Text="*" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:Button ID="btnEditarAllContribuciones" Text="<%$ Resources:SupplyTrack, EditAllContributions %>" runat="server" OnClick="btnEditAll_Click" />
    <asp:Button ID="btnGuardarContribuciones" Text="<%$ Resources:SupplyTrack, SaveContributions %>" Visible="false" runat="server" OnClick="btnGuardarContribuciones_Click" />
</form>
</body>
</html>
