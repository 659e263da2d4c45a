<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddInsurance" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pag_AddInsurance (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <webc:DropDownListEx ID="DropDownListCurrency" runat="server" DataTextField="Name" DataValueField="IdCatalog" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InsuranceType %>" /> <asp:DropDownList ID="DropDownListInsuranceType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownListInsuranceType_SelectedIndexChanged">
        <asp:ListItem Value="O" Text="<%$ Resources:SupplyTrack, ByOperation %>" /><asp:ListItem Value="F" Text="<%$ Resources:SupplyTrack, ByMaterialsInvoice %>" /><asp:ListItem Value="G" Text="<%$ Resources:SupplyTrack, GlobalInsurance %>" />
    </asp:DropDownList>
    <asp:Label ID="LabelError" runat="server" />
    <asp:TextBox ID="TextBoxAmount" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="TextBoxDateTo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="TextBoxDateFrom" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="TextBoxInsuranceDescription" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InsuranceNumber %>" /> <asp:TextBox ID="TextBoxInsuranceNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Minimum %>" /> <asp:TextBox ID="TextBoxMinimum" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <asp:TextBox ID="TextBoxSupplier" runat="server" />
    <asp:Button ID="btnAddToCoverage" Text="<%$ Resources:SupplyTrack, AddToCoverage %>" runat="server" OnClick="btnAddToCoverage_Click" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="ButtonSave_Click" />
    <asp:Button ID="btnCreateSCMInvoice" Text="<%$ Resources:SupplyTrack, CreateSCMInvoice %>" runat="server" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClientClick="location.href = 'Pag_AddInsurance.aspx'; return false;" />
    <input type="button" id="btnOpenSearchSupplier" value="<%$ Resources:SupplyTrack, SearchSupplier %>" runat="server" />
    <asp:Button ID="btnRemoveFromCoverage" Text="<%$ Resources:SupplyTrack, RemoveFromCoverage %>" runat="server" OnClick="btnRemoveFromCoverage_Click" />
    <asp:Button ID="btnSCMInvoice" Text="<%$ Resources:SupplyTrack, SCMInvoice %>" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClientClick="location.href = 'Pag_SearchInsurance.aspx'; return false;" />
    <asp:Button ID="btnValidateSupplier" Text="<%$ Resources:SupplyTrack, ValidateSupplier %>" runat="server" OnClick="btnValidateSupplier_Click" />
    <dramcale:Calendar ID="calendarDateFrom" runat="server" DatePickerMode="true" TextBoxId="TextBoxDateFrom" />
    <dramcale:Calendar ID="calendarDateTo" runat="server" DatePickerMode="true" TextBoxId="TextBoxDateTo" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Incoterm %>" /> <asp:CheckBoxList ID="cklIncoterms" runat="server" DataTextField="Name" DataValueField="IdCatalog" />
    <asp:CompareValidator ID="cmvCurrency" runat="server" ControlToValidate="DropDownListCurrency" Operator="GreaterThan" ValueToCompare="0" Type="Integer" Enabled="false" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Coverage %>" /> <asp:DropDownList ID="ddlCoverage" runat="server"><asp:ListItem Value="false" Text="<%$ Resources:SupplyTrack, Materials %>" /><asp:ListItem Value="true" Text="<%$ Resources:SupplyTrack, MaterialsAndServices %>" /></asp:DropDownList>
    <div id="divGlobalCoverage" runat="server"></div>
    <div id="divInvoices" runat="server"></div>
    <obougrid:Grid ID="grdCoveredInvoices" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdFactura" Visible="false" />
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <obougrid:Column DataField="Serie" HeaderText="<%$ Resources:SupplyTrack, Series %>" />
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:Grid ID="grdNotCoveredInvoices" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdFactura" Visible="false" />
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
        <obougrid:Column DataField="Serie" HeaderText="<%$ Resources:SupplyTrack, Series %>" />
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" />
      </Columns>
    </obougrid:Grid>
    <asp:GridView ID="grdSCMInvoice" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdSCMInvoice_RowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:LinkButton ID="lkbInvoice" runat="server" Text='<%# Eval("NumeroFactura") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" />
        <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
      </Columns>
    </asp:GridView>
    <asp:HiddenField ID="hdnIdInsuranceSupplier" runat="server" />
    <asp:Label ID="lblMinimum" runat="server" />
    <asp:Label ID="lblSupplierName" runat="server" />
    <asp:RadioButtonList ID="rblMaterialsInvoiceNationality" runat="server"><asp:ListItem Value="N" Text="<%$ Resources:SupplyTrack, National %>" /><asp:ListItem Value="E" Text="<%$ Resources:SupplyTrack, Foreign %>" /><asp:ListItem Value="B" Text="<%$ Resources:SupplyTrack, Both %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialsInvoiceType %>" /> <asp:RadioButtonList ID="rblMaterialsInvoiceType" runat="server"><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, PurchaseInvoice %>" /><asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, SalesInvoice %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AmountType %>" /> <asp:RadioButtonList ID="rdlAmountType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rdlAmountType_SelectedIndexChanged"><asp:ListItem Value="P" Selected="True" Text="<%$ Resources:SupplyTrack, Percentage %>" /><asp:ListItem Value="Q" Text="<%$ Resources:SupplyTrack, Amount %>" /></asp:RadioButtonList>
    <asp:RequiredFieldValidator ID="rfvMaterialsInvoiceNationality" runat="server" ControlToValidate="rblMaterialsInvoiceNationality" Enabled="false" Text="*" />
    <asp:RequiredFieldValidator ID="rfvMaterialsInvoiceType" runat="server" ControlToValidate="rblMaterialsInvoiceType" Enabled="false" Text="*" />
    <table><tr id="trCoverage" runat="server"><td></td></tr></table>
</asp:Content>
