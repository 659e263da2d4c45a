<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TransferProof" %>
<%-- Pag_TransferProof (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteNoRequired" Src="~/WEB/UserControls/SupplyTrackAutocompleteNoRequired.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnSearchTransfer" Text="<%$ Resources:SupplyTrack, SearchTransfer %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:HiddenField ID="hdnIdTransfer" runat="server" />
    <asp:Label ID="lblFolio" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Folio %>" /> <asp:TextBox ID="txtFolio" runat="server" />
    <asp:RequiredFieldValidator ID="rfvFolio" runat="server" ControlToValidate="txtFolio" Text="*" />
    <asp:RegularExpressionValidator ID="revFolio" runat="server" ControlToValidate="txtFolio" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblArace" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ARACE %>" /> <asp:TextBox ID="txtArace" runat="server" />
    <asp:RequiredFieldValidator ID="rfvArace" runat="server" ControlToValidate="txtArace" Text="*" />
    <asp:RegularExpressionValidator ID="revArace" runat="server" ControlToValidate="txtArace" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPeriod" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Month %>" /> <asp:DropDownList ID="ddlMonth" runat="server"><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="2">2</asp:ListItem><asp:ListItem Value="3">3</asp:ListItem><asp:ListItem Value="4">4</asp:ListItem><asp:ListItem Value="5">5</asp:ListItem><asp:ListItem Value="6">6</asp:ListItem><asp:ListItem Value="7">7</asp:ListItem><asp:ListItem Value="8">8</asp:ListItem><asp:ListItem Value="9">9</asp:ListItem><asp:ListItem Value="10">10</asp:ListItem><asp:ListItem Value="11">11</asp:ListItem><asp:ListItem Value="12">12</asp:ListItem></asp:DropDownList>
    <asp:CompareValidator ID="cvMonth" runat="server" ControlToValidate="ddlMonth" Operator="DataTypeCheck" Type="Integer" Text="*" />
    <asp:TextBox ID="txtYear" runat="server" />
    <asp:RequiredFieldValidator ID="rfvYear" runat="server" ControlToValidate="txtYear" Text="*" />
    <asp:RegularExpressionValidator ID="revYear" runat="server" ControlToValidate="txtYear" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblIssueDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExpeditionDate %>" /> <asp:TextBox ID="txtExpeditionDate" runat="server" />
    <dramcale:Calendar ID="calExpDate" runat="server" DatePickerMode="true" TextBoxId="txtExpeditionDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:RequiredFieldValidator ID="rfvDate" runat="server" ControlToValidate="txtExpeditionDate" Text="*" />
    <ajax:MaskedEditExtender ID="meeExpDate" runat="server" TargetControlID="txtExpeditionDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldDate" runat="server" ControlToValidate="txtExpeditionDate" ControlExtender="meeExpDate" Text="*" />
    <asp:Label ID="lblCustomer" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customer %>" /> <uc:SupplyTrackAutocompleteAdd ID="acCustomerReq" runat="server" WebServiceType="Customer" />
    <asp:Label ID="lblType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Type %>" /> <asp:RadioButtonList ID="rblType" runat="server"><asp:ListItem Value="O" Selected="True">O</asp:ListItem><asp:ListItem Value="C">C</asp:ListItem></asp:RadioButtonList>
    <asp:Label ID="lblImage" runat="server" />
    <asp:Button ID="btnAttachedFiles" Text="<%$ Resources:SupplyTrack, AttachedFiles %>" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Label ID="lblMessageError" runat="server" />
    <asp:Label ID="lblCountResults" runat="server" />
    <table><tr id="trDetailResult" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdDetail" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="grdDetail_RowDataBound" OnRowDeleting="grdDetail_RowDeleting" OnPageIndexChanging="grdDetail_PageIndexChanging" OnSelectedIndexChanging="grdDetail_SelectedIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>">
                <ItemTemplate><asp:CheckBox ID="cbSettle" runat="server" /><asp:Label ID="lblIdTransferProofDetail" runat="server" Text='<%# Eval("IdTransferProofDetail") %>' /><a id="btnEditD" runat="server"><%# Eval("Item") %></a></ItemTemplate>
                <FooterTemplate><asp:Button ID="btnAddD" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="Select" CausesValidation="false" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PartNumber %>">
                <ItemTemplate><a id="tpPartModel" runat="server"><%# Eval("PartNumber") %></a></ItemTemplate>
                <FooterTemplate><uc:SupplyTrackAutocompleteNoRequired ID="txtPartModel" runat="server" WebServiceType="Part" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DestinationCode %>">
                <ItemTemplate><%# Eval("DestinationCode") %></ItemTemplate>
                <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Destination %>" /> <asp:DropDownList ID="ddlDestiny" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>">
                <ItemTemplate><%# Eval("QuantityText") %></ItemTemplate>
                <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtquantity" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
        </Columns>
        <EmptyDataTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Destiny %>" /> <asp:DropDownList ID="ddlDestiny" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <uc:SupplyTrackAutocompleteNoRequired ID="txtPartModel" runat="server" WebServiceType="Part" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQty" runat="server" /><asp:Button ID="btnAddNewItem" Text="<%$ Resources:SupplyTrack, AddNewItem %>" runat="server" OnClick="btnAddNewItem_Click" CausesValidation="false" /></EmptyDataTemplate>
    </asp:GridView>
    <asp:Button ID="btnSaldar" Text="<%$ Resources:SupplyTrack, Settle %>" runat="server" OnClick="btnSaldar_Click" />
    <asp:Label ID="lblMessage" runat="server" />
<script type="text/javascript">
function ShowDropDown(list) { list.toggle(); return false; }
</script>
</asp:Content>
