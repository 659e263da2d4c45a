<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddInvoiceDetailOrderService" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblErrorMessage" runat="server" />
    <input type="button" id="btnClose" value="Close" runat="server" />
    <asp:UpdatePanel ID="upOrders" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdOrders" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdOrders_Select">
      <Columns>
        <obougrid:Column DataField="OrderNumber" />
        <obougrid:Column DataField="DateCreated" />
        <obougrid:Column DataField="Supplier" />
      </Columns>
    </obougrid:Grid>
    <asp:GridView ID="grdDetails" runat="server" AutoGenerateColumns="true" OnOnRowDataBound="grdDetails_OnRowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:Button ID="btnCause" Text="Cause" runat="server" OnClick="btnCause_Click" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    <asp:HiddenField ID="hdnInvoiceDate" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:Button ID="btnContract" Text="Contract" runat="server" OnClick="btnContract_Click" />
    <asp:HiddenField ID="hdnRowDetailClientName" runat="server" />
    <asp:Button ID="btnAddService" Text="Add service" runat="server" OnClick="btnAddService_Click" />
    <dramwind:Dialog ID="dlgForumCreate" runat="server">
    <asp:DropDownList ID="ddlCausa" runat="server" />
    <asp:CompareValidator ID="cmvCausa" runat="server" ControlToValidate="ddlCausa" Operator="DataTypeCheck" Type="String" Text="*" />
    Cause factor <asp:DropDownList ID="DropDownCauseFactor" runat="server" />
    <asp:CompareValidator ID="CmvCauseFactor" runat="server" ControlToValidate="DropDownCauseFactor" Operator="DataTypeCheck" Type="String" Text="*" />
    Observations <asp:TextBox ID="txtObservations" runat="server" />
    <asp:Button ID="btnApplyEx" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyEx_Click" />
    <asp:Label ID="lblMessageCritical" runat="server" />
    </dramwind:Dialog>
</asp:Content>
