<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TransferProofSearch" %>
<%-- Pag_TransferProofSearch (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:Label ID="lblFolio" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Folio %>" /> <asp:TextBox ID="txtFolio" runat="server" />
    <asp:Label ID="lblExpeditionDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, From %>" /> <asp:TextBox ID="txtFrom" runat="server" />
    <dramcale:Calendar ID="calFrom" runat="server" />
    <ajax:MaskedEditExtender ID="mmeFrom" runat="server" TargetControlID="txtFrom" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtTo" runat="server" />
    <dramcale:Calendar ID="calTo" runat="server" />
    <ajax:MaskedEditExtender ID="meeTo" runat="server" TargetControlID="txtTo" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblPeriod" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PeriodFrom %>" /> <asp:TextBox ID="txtPeriodFrom" runat="server" />
    <dramcale:Calendar ID="calPeriodFrom" runat="server" />
    <ajax:MaskedEditExtender ID="meePEriodFrom" runat="server" TargetControlID="txtPeriodFrom" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PeriodTo %>" /> <asp:TextBox ID="txtToPeriod" runat="server" />
    <dramcale:Calendar ID="calToPeriod" runat="server" />
    <ajax:MaskedEditExtender ID="meeToPeriod" runat="server" TargetControlID="txtToPeriod" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:RadioButtonList ID="rblType" runat="server"><asp:ListItem Value="A" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="O" Text="<%$ Resources:SupplyTrack, Original %>" /><asp:ListItem Value="C" Text="<%$ Resources:SupplyTrack, Complementary %>" /></asp:RadioButtonList>
    <asp:Label ID="lblCustomer" runat="server" />
    <uc:SupplyTrackAutocompleteNoRequired ID="acCustomer" runat="server" WebServiceType="Customer" />
    <asp:Label ID="lblSearch" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Search %>" /> <asp:RadioButtonList ID="rblSearch" runat="server"><asp:ListItem Value="C" Selected="True" Text="<%$ Resources:SupplyTrack, TransferProof %>" /><asp:ListItem Value="D" Text="<%$ Resources:SupplyTrack, Details %>" /></asp:RadioButtonList>
    <table><tr id="trDetails" runat="server"><td></td></tr></table>
    <asp:Label ID="lblDestino" runat="server" />
    <asp:DropDownList ID="ddlDestiny" runat="server" />
    <asp:Label ID="lblQuantity" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantityInit" runat="server" />
    <asp:Label ID="lblToQuantity" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QuantityTo %>" /> <asp:TextBox ID="txtQuantityEnd" runat="server" />
    <asp:Label ID="lblPartModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <uc:SupplyTrackAutocompleteAdd ID="acPart" runat="server" WebServiceType="Part" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:RadioButtonList ID="rblQuantity" runat="server" />
    <asp:Label ID="lblDocument" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Document %>" /> <asp:TextBox ID="txtDocument" runat="server" />
    <asp:Button ID="btnTool" Text="<%$ Resources:SupplyTrack, Tool %>" runat="server" />
    <asp:Label ID="lblImpoExpoDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentoFrom %>" /> <asp:TextBox ID="txtFromPedimento" runat="server" />
    <dramcale:Calendar ID="calFromPedimento" runat="server" />
    <ajax:MaskedEditExtender ID="mmeFromPedimento" runat="server" TargetControlID="txtFromPedimento" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentoTo %>" /> <asp:TextBox ID="txtToPedimento" runat="server" />
    <dramcale:Calendar ID="calToPedimento" runat="server" />
    <ajax:MaskedEditExtender ID="mmeToPedimento" runat="server" TargetControlID="txtToPedimento" Mask="99/99/9999" MaskType="Date" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblMessageError" runat="server" />
    <asp:Label ID="lblCountResults" runat="server" />
    <table><tr id="trHeaderResult" runat="server"><td></td></tr></table>
    <obougrid:Grid ID="grdHeader" runat="server" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>"><TemplateSettings TemplateId="griTempTPFolio" /></obougrid:Column>
        <obougrid:Column DataField="CustomerName" HeaderText="<%$ Resources:SupplyTrack, CustomerName %>" />
        <obougrid:Column DataField="IssueDateText" HeaderText="<%$ Resources:SupplyTrack, IssueDate %>" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Period %>" DataField="PeriodText" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, ProofType %>" DataField="ProofType" />
        <obougrid:Column DataField="IdTransferProof"><TemplateSettings TemplateId="griTempActions" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="griTempTPFolio" runat="server"><Template><a href='<%# DataBinder.Eval(Container.DataItem, "EditURL") %>'><%# Container.Value %></a></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="griTempActions" runat="server"><Template><asp:LinkButton ID="lkbDelete" runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" CommandArgument='<%# Container.Value %>' OnCommand="grdHeader_RowDeleting" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <table><tr id="trDetailResult" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdDetail" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdDetail_RowDataBound" OnRowDeleting="grdDetail_RowDeleting" OnPageIndexChanging="grdDetail_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TransferProofNumber %>"><ItemTemplate><a id="tpNumber" runat="server"><%# Eval("TransferProofNumber") %></a></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>"><ItemTemplate><a id="btnEditD" runat="server"><%# Eval("Item") %></a><asp:Label ID="lblIdTransferProofDetail" runat="server" Visible="false" Text='<%# Eval("IdTransferProofDetail") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartNumber %>"><ItemTemplate><a id="tpPartModel" runat="server"><%# Eval("PartNumber") %></a></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, DestinationCode %>" DataField="DestinationCode" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Quantity %>" DataField="QuantityText" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
        </Columns>
    </asp:GridView>
<script type="text/javascript">
function showDetail() { document.querySelector('[id$="trDetails"]').style.display = ''; }
</script>
</asp:Content>
