<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchDODA" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_SearchDODA (module 04): the DODA (aviso de despacho) notices by aduana, patent, numbers, statuses, FAST, CAAT,
     transport, badge and pedimento; a notice opens in Pag_DODA. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnNew" runat="server" Text="+" OnClick="AddNewDODA" CausesValidation="false" />
    <asp:Button ID="btnClear" runat="server" Text="X" OnClick="ClearFilters" CausesValidation="false" />
    <asp:UpdatePanel ID="udpDODA" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="Panel1" runat="server" />
    <asp:Label ID="lblTransactionNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransactionNumber %>" /> <asp:TextBox ID="txtTransactionNumber" runat="server" />
    <asp:Label ID="lblMLStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MLStatus %>" /> <asp:DropDownList ID="ddlMLStatus" runat="server" />
    <asp:Label ID="lblIntegrationNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IntegrationNumber %>" /> <asp:TextBox ID="txtIntegrationNumber" runat="server" />
    <asp:Label ID="lblSATStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SATStatus %>" /> <asp:DropDownList ID="ddlSATStatus" runat="server" />
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rdbOperationType" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Label ID="lblFastId" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FastID %>" /> <asp:TextBox ID="txtFastId" runat="server" />
    <asp:Label ID="lblCustoms" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customs %>" /> <asp:DropDownList ID="ddlCustoms" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCustoms_SelectedIndexChanged" />
    <asp:Label ID="lblCAAT" runat="server" />
    CAAT <asp:TextBox ID="txtCAAT" runat="server" />
    <asp:Label ID="lblPatentNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PatentNumber %>" /> <asp:DropDownList ID="ddlPatentNumber" runat="server"><asp:ListItem Value="-1" Text="(---)" /></asp:DropDownList>
    <asp:Label ID="lblTransportId" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportId %>" /> <asp:TextBox ID="txtTransportId" runat="server" />
    <asp:Label ID="lblCustomsSection" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsSection %>" /> <asp:DropDownList ID="ddlCustomsSection" runat="server" />
    <asp:Label ID="lblUniqueBadgeNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UniqueBadgeNumber %>" /> <asp:TextBox ID="txtUniqueBadgeNumber" runat="server" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentType %>" /> <asp:RadioButtonList ID="SelectDP" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, DODA %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, PITA %>" /><asp:ListItem Value="2" Selected="True" Text="<%$ Resources:SupplyTrack, Ambos %>" /></asp:RadioButtonList>
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="txtNumeroPedimento" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Panel ID="pnlGrdDODA" runat="server" />
    <asp:GridView ID="grdDODA" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataKeyNames="IdDoda"
        OnRowCommand="grdDODA_RowCommand" OnSelectedIndexChanged="grdDODA_SelectedIndexChanged" OnRowDataBound="grdDODA_RowDataBound" OnPageIndexChanging="grdDODA_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Number %>"><ItemTemplate><asp:Label ID="grdLblIdDODA" runat="server" Text='<%# Eval("IdDoda") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TransactionNumber %>"><ItemTemplate><asp:LinkButton ID="grdLblTransactionNumber" runat="server" CommandName="Select" Text='<%# Eval("TransactionNumber") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, IntegrationNumber %>"><ItemTemplate><asp:Label ID="grdLblIntegrationNumber" runat="server" Text='<%# Eval("IntegrationNumber") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>" />
            <asp:BoundField DataField="CAAT" HeaderText="<%$ Resources:SupplyTrack, CAAT %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, FastID %>" DataField="FastID" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, TransportId %>" DataField="TransporteID" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OperationType %>"><ItemTemplate><asp:Label ID="grdLblOperationType" runat="server" Text='<%# Eval("OperationType") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SATStatus %>"><ItemTemplate><asp:Label ID="grdLblSATStatus" runat="server" Text='<%# Eval("IdStatusSAT") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, MLStatus %>"><ItemTemplate><asp:Label ID="grdLblMLStatus" runat="server" Text='<%# Eval("IdStatusML") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="grdLnkUpdateSATStatus" Text="<%$ Resources:SupplyTrack, UpdateSATStatus %>" runat="server" CommandName="UpdateStatus" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblPrueba" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
