<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Pag_CarrierInvoiceApproval" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:TextBox ID="txtSCMInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLNumber %>" /> <asp:TextBox ID="txtBLNumber" runat="server" />
    <asp:UpdatePanel ID="udpCarrier" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:HiddenField ID="hdnCarrier" runat="server" />
    <asp:Button ID="btnCarrier" Text="<%$ Resources:SupplyTrack, Carrier %>" runat="server" OnClick="btnValidateCarrier_Click" ValidationGroup="Carrier" />
    <input type="button" id="btnSearchCarrier" value="<%$ Resources:SupplyTrack, SearchCarrier %>" runat="server" onclick="OpenWindowSearchCarrier()" />
    <asp:RequiredFieldValidator ID="rfvCarrier" runat="server" ControlToValidate="txtCarrier" Text="*" ValidationGroup="Carrier" />
    <asp:Label ID="lblCarrierDescription" runat="server" />
    <asp:TextBox ID="txtLogisticRouteNumber" runat="server" />
    <asp:HiddenField ID="hdnIdLogisticRoute" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /> <asp:TextBox ID="txtInitialDate" runat="server" />
    <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFinalDate" runat="server" />
    <dramcale:Calendar ID="calFinalDate" runat="server" DatePickerMode="true" TextBoxId="txtFinalDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeFinalDate" runat="server" TargetControlID="txtFinalDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevFinalDate" runat="server" ControlExtender="meeFinalDate" ControlToValidate="txtFinalDate" Text="*" />
    <asp:RadioButton ID="rdbPending" runat="server" GroupName="Status" Checked="true" Text="<%$ Resources:SupplyTrack, Pending %>" />
    <asp:RadioButton ID="rdbApproved" runat="server" GroupName="Status" Text="<%$ Resources:SupplyTrack, Approved %>" />
    <asp:RadioButton ID="rdbRejected" runat="server" GroupName="Status" Text="<%$ Resources:SupplyTrack, Rejected %>" />
    <asp:RadioButton ID="rdbWithoutDocuments" runat="server" GroupName="Status" Text="<%$ Resources:SupplyTrack, WithoutDocuments %>" />
    <asp:RadioButton ID="rdbAll" runat="server" GroupName="Status" Text="<%$ Resources:SupplyTrack, All %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceType %>" /> <asp:RadioButtonList ID="rblInvoiceType" runat="server">
      <asp:ListItem Value="A" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
      <asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, WithoutExtraCharges %>" />
      <asp:ListItem Value="E" Text="<%$ Resources:SupplyTrack, ExtraCharges %>" />
    </asp:RadioButtonList>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdSCMInvoces" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataKeyNames="IdSCMInvoice"
        OnPageIndexChanging="grdSCMInvoces_PageIndexChanging" OnRowDataBound="grdSCMInvoces_RowDataBound" OnDataBound="grdSCMInvoices_DataBound">
      <Columns>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdSCM" runat="server" Text='<%# Eval("IdSCMInvoice") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SCMInvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbInvoice" runat="server" Text='<%# Eval("SCMInvoiceNumber") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Supplier" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
        <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, SCMDate %>" DataField="SCMDate" DataFormatString="{0:d}" />
        <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, SCMTotal %>" DataField="SCMTotal" />
        <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, BLEstimatedTotal %>" DataField="BLEstimatedTotal" />
        <asp:BoundField DataField="Difference" HeaderText="<%$ Resources:SupplyTrack, Difference %>" />
        <asp:TemplateField>
          <ItemTemplate>
            <asp:GridView ID="grdBls" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstSCMRelatedDocument") %>' OnRowDataBound="grdBls_RowDataBound">
              <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, BLMasterNumber %>"><ItemTemplate><asp:LinkButton ID="lkbRelatedBL" runat="server" Text='<%# Eval("BLMasterNumber") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lkbRelatedPedimento" runat="server" Text='<%# Eval("IdPrepedimento") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate>
                  <asp:GridView ID="grdOrders" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstOrden") %>' OnRowDataBound="grdOrders_RowDataBound">
                    <Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>"><ItemTemplate><asp:LinkButton ID="lkbPurcharseOrder" runat="server" Text='<%# Eval("NumeroOrden") %>' /></ItemTemplate></asp:TemplateField></Columns>
                  </asp:GridView>
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate>
                  <asp:GridView ID="grdInvoices" runat="server" AutoGenerateColumns="false" DataSource='<%# Eval("LstInvoice") %>' OnRowDataBound="grdInvoices_RowDataBound">
                    <Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbPurcharseInvoice" runat="server" Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField></Columns>
                  </asp:GridView>
                </ItemTemplate></asp:TemplateField>
              </Columns>
            </asp:GridView>
          </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField>
          <ItemTemplate>
            <asp:DropDownList ID="ddlStatusIndicator" runat="server">
              <asp:ListItem Value="3" Text="<%$ Resources:SupplyTrack, Pending %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Approved %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Rejected %>" /><asp:ListItem Value="4" Text="<%$ Resources:SupplyTrack, WithoutDocuments %>" />
            </asp:DropDownList>
          </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Observations %>"><ItemTemplate><asp:TextBox ID="txtRemarks" runat="server" Text='<%# Eval("Remarks") %>' /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
<script type="text/javascript">
function equalColumnsWidthToMax() {
    var grids = document.querySelectorAll('table[id*="grd"]');
    for (var g = 0; g < grids.length; g++) {
        var cells = grids[g].rows.length ? grids[g].rows[0].cells : [], max = 0;
        for (var i = 0; i < cells.length; i++) max = Math.max(max, cells[i].offsetWidth);
        for (var i = 0; i < cells.length; i++) cells[i].style.width = max + 'px';
    }
}
</script>
</asp:Content>
