<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailPedimento" %>
<%@ Register TagPrefix="uc" TagName="ServiceDetailCommonControl" Src="~/WEB/UserControls/ServiceDetailCommonControl.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPedimento" Src="~/WEB/UserControls/SupplyTrackSearchPedimento.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchQuotation" Src="~/WEB/UserControls/SupplyTrackSearchQuotation.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClick="btnAdd_Click" />
    <uc:ServiceDetailCommonControl ID="common" runat="server" />
    <asp:CompareValidator ID="cvPedimento" runat="server" ControlToValidate="ddlContribuciones" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Contribuciones %>" /> <asp:DropDownList ID="ddlContribuciones" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlContribuciones_SelectedIndexChanged" />
    <obougrid:Grid ID="grdPedimentosToRelate" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdPedimentosToRelate_update" OnDeleteCommand="grdPedimentosToRelate_delete" ClientSideEvents-OnClientCallbackError="grdPedimentosToRelate_OnCallbackError">
      <Columns>
        <obougrid:Column DataField="IdPrepedimento" Visible="false" />
        <obougrid:Column DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, Pediment %>" />
        <obougrid:Column DataField="FechaPago" HeaderText="<%$ Resources:SupplyTrack, Date %>" DataFormatString="{0:d}" />
      </Columns>
    </obougrid:Grid>
<script type="text/javascript">
// the grid's answer to a pedimento added or deleted: "lst&=" and the pedimentos left, which the page keeps
function grdPedimentosToRelate_OnCallbackError(message) {
    if (message.indexOf('lst&=') != 0) { alert(message); return; }
    document.getElementById('<%= hdnPedimentosToRelate.ClientID %>').value = message.substring(5);
}
</script>
    <asp:HiddenField ID="hdnIdPedimento" runat="server" />
    <asp:HiddenField ID="hdnPedimentosToRelate" runat="server" />
    <asp:Image ID="imgDocumentRelatedToAnotherInvoice" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:RadioButtonList ID="rblContribuciones" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblContribuciones_SelectedIndexChanged"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Rate %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, ExtraChargesPedimento %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <uc:SupplyTrackSearchPedimento ID="ssPedimento" runat="server" OnCleared="ssPedimento_Cleared" OnValidated="ssPedimento_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quotation %>" /> <uc:SupplyTrackSearchQuotation ID="ssQuotation" runat="server" OnValidated="ssQuotation_Validated" />
    <table id="tblPedimentosToRelate" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
</asp:Content>
