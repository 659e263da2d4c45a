<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddInvoiceDetailOrderService" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrorMessage" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="upOrders" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdOrders" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdOrders_Select">
      <Columns>
        <obougrid:Column DataField="OrderNumber" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <obougrid:Column DataField="DateCreated" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" />
        <obougrid:Column DataField="Supplier" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
      </Columns>
    </obougrid:Grid>
    <asp:GridView ID="grdDetails" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdDetails_OnRowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Select %>"><ItemTemplate><asp:CheckBox ID="cbSelect" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdPart" runat="server" Text='<%# Eval("IdPart") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdAnexo" runat="server" Text='<%# Eval("IdAnexo") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdService" runat="server" Text='<%# Eval("IdService") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdCurrency" runat="server" Text='<%# Eval("IdCurrency") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdOrderDetail" runat="server" Text='<%# Eval("IdOrderDetail") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblDate" runat="server" Text='<%# Eval("Date") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><asp:Label ID="lblQuantity" runat="server" Text='<%# Eval("Quantity") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="OrderNumber" HeaderText="<%$ Resources:SupplyTrack, OrderNumber %>" />
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblItem" runat="server" Visible="false" Text='<%# Eval("Item") %>' /><%# Eval("NumeroParteCompania") %></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" DataFormatString="{0:d}" />
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblAmount" runat="server" Text='<%# Eval("Amount") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Contract %>"><ItemTemplate><asp:TextBox ID="txtAddContract" runat="server" /><asp:HiddenField ID="hdnEnableBtns" runat="server" Value="true" /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField Visible="false"><ItemTemplate><asp:TextBox ID="txtIdContract" runat="server" Text='<%# Eval("IdContract") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnCause" Text="<%$ Resources:SupplyTrack, Cause %>" runat="server" Visible="false" OnClick="btnCause_Click" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:HiddenField ID="hdnInvoiceDate" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:Button ID="btnContract" Text="<%$ Resources:SupplyTrack, Contract %>" runat="server" OnClick="btnContract_Click" />
    <asp:HiddenField ID="hdnRowDetailClientName" runat="server" />
    <asp:Button ID="btnAddService" Text="<%$ Resources:SupplyTrack, AddService %>" runat="server" OnClick="btnAddService_Click" />
    <dramwind:Dialog ID="dlgForumCreate" runat="server">
    <asp:DropDownList ID="ddlCausa" runat="server" />
    <asp:CompareValidator ID="cmvCausa" runat="server" ControlToValidate="ddlCausa" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="DropDownCauseFactor" runat="server" />
    <asp:CompareValidator ID="CmvCauseFactor" runat="server" ControlToValidate="DropDownCauseFactor" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtObservations" runat="server" />
    <asp:Button ID="btnApplyEx" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyEx_Click" />
    <asp:Label ID="lblMessageCritical" runat="server" />
    </dramwind:Dialog>
</asp:Content>
