<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CostumerInventory" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%-- Pag_CustomerInventory (module 09, class Pag_CostumerInventory, at the path Urls.CustomerInventory_New/_Edit give): a
     customer's inventory (?inventory=guid): number, issue date and customer (btnApply), its lines (model, quantity,
     settled, pending; a new one in the footer), which are deleted or settled, and its closing (one with quantities
     pending asks first, in its dialog). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="idInventory" runat="server" />
    <asp:HiddenField ID="isClose" runat="server" Value="0" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="ButtonConsultar" runat="server" Text="..." OnClick="ButtonConsultar_Click" />
    <asp:Button ID="btnNuevo" runat="server" Text="+" OnClick="btnNueva_Click" />
    <asp:UpdatePanel ID="upResult1" runat="server"><ContentTemplate>
    <table>
        <tr><td><asp:Label ID="lblCompany" runat="server" /></td><td><asp:Label ID="lblCompanyName" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblNumber" runat="server" /></td><td><asp:TextBox ID="txtNumber" runat="server" /><asp:Label ID="lblNumberError" runat="server" Visible="false" /></td></tr>
        <tr><td><asp:Label ID="lblIssueDate" runat="server" /></td><td>
            <asp:TextBox ID="txtIssueDateStart" runat="server" />
            <ajaxToolkit:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtIssueDateStart" Mask="99/99/9999" MaskType="Date" />
            <dramcale:Calendar ID="calFechaInicial" runat="server" DatePickerMode="true" TextBoxId="txtIssueDateStart" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditValidator ID="mevDate" runat="server" ControlExtender="meeDate" ControlToValidate="txtIssueDateStart" Text="*" />
            <asp:Label ID="lblIssueDateError" runat="server" Visible="false" />
        </td></tr>
        <tr><td><asp:Label ID="lblCustomer" runat="server" /></td><td>
            <uc:SupplyTrackAutocompleteAdd ID="txtCustomer" runat="server" OnSelect="txtCustomerSelected_Click" WebServiceType="Customer" />
            <asp:Label ID="lblCustomerInfo" runat="server" /><asp:Label ID="lblCustomerError" runat="server" Visible="false" />
        </td></tr>
    </table>
    <asp:Button ID="btnDelete" runat="server" Text="X" OnClick="btnDelete_Click" />
    <asp:Button ID="btnApply" runat="server" Text="OK" OnClick="btnApply_Click" />
    <asp:Label ID="lblActionError" runat="server" />
    <asp:Panel ID="pnlDetails" runat="server">
        <asp:GridView ID="tblDetails" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowCommand="tblDetails_RowCommand" OnRowDataBound="tblDetails_RowDataBound">
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:Label ID="IdCustomerInventoryDetail" runat="server" Text='<%# Eval("IdCustomerInventoryDetail") %>' style="display: none" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Model %>">
                    <ItemTemplate><asp:Label ID="guid" runat="server" Text='<%# Eval("ObjectGuid") %>' style="display: none" />
                        <asp:LinkButton ID="lnkModel" runat="server" CommandName="Edit" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("ModelNumber") %>' /></ItemTemplate>
                    <FooterTemplate><uc:SupplyTrackAutocompleteAdd ID="txtModelFooter" runat="server" WebServiceType="Modelo" /></FooterTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="ModelDescription" HeaderText="<%$ Resources:SupplyTrack, ModelDescription %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>">
                    <ItemTemplate><%# Eval("QuantityText") %> <%# Eval("UnitName") %></ItemTemplate>
                    <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantityFooter" runat="server" /></FooterTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="SettledQuantityText" HeaderText="<%$ Resources:SupplyTrack, SettledQuantity %>" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, PendingQuantity %>" DataField="PendingQuantityText" />
                <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="ckdSeleccionado" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><FooterTemplate><asp:Button ID="btnAddNew" runat="server" Text="+" OnClick="btnAddNew_Click" /></FooterTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lnkView" runat="server" CommandName="View" CommandArgument='<%# Container.DataItemIndex %>' Text="..." /></ItemTemplate></asp:TemplateField>
            </Columns>
            <EmptyDataTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtModelFooter" runat="server" WebServiceType="Modelo" />
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantityFooter" runat="server" />
                <asp:Button ID="btnAddNew" runat="server" Text="+" OnClick="btnAddNew_Click" />
            </EmptyDataTemplate>
        </asp:GridView>
        <asp:Label ID="lblTableDetailsError" runat="server" Visible="false" />
        <asp:Button ID="btnClose" runat="server" Text="[X]" OnClientClick="__doPostBack('ClosePedimento', ''); return false;" />
        <asp:Button ID="btnOpen" runat="server" Text="[ ]" OnClick="btnOpen_Click" />
        <asp:Button ID="btnDeleteDetails" runat="server" Text="X" OnClick="btnDeleteDetails_Click" />
        <asp:Button ID="btnSettleDetails" runat="server" Text="=" OnClick="btnSettleDetails_Click" />
        <asp:Label ID="lblActionDetailsError" runat="server" Visible="false" />
    </asp:Panel>
    </ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgIncompleteDocumentation" runat="server" Title="<%$ Resources:SupplyTrack, PendingQuantity %>">
        <asp:UpdatePanel ID="upnlIncompleteDocumentation" runat="server"><ContentTemplate>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AreYouSureToContinue %>" />
            <asp:Button ID="btnAcceptToClose" runat="server" Text="OK" OnClientClick="__doPostBack('ClosePedimentoIncompleteDocumentation', ''); return false;" />
            <asp:Button ID="btnCancelToClose" runat="server" Text="X" OnClientClick="__doPostBack('CloseIncompleteDocDialog', ''); return false;" />
        </ContentTemplate></asp:UpdatePanel>
    </dramwind:Dialog>
</asp:Content>
