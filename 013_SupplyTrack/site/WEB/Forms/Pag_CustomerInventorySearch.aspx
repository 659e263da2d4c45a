<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CostumerInventorySearch" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%-- Pag_CustomerInventorySearch (module 09, class Pag_CostumerInventorySearch, at the path Urls.CustomerInventory_Search
     gives): search of the customers' inventories by number, issue dates, customer, model and status; each row opens
     the inventory (Pag_CustomerInventory.aspx?inventory=guid). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNuevo" runat="server" Text="+" OnClick="btnNueva_Click" />
    <asp:Button ID="btnClear" runat="server" Text="X" OnClick="btnClear_Click" />
    <table>
        <tr><td><asp:Label ID="lblNumber" Text="<%$ Resources:SupplyTrack, Number %>" runat="server" /></td><td><asp:TextBox ID="txtNumber" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblIssueDate" runat="server" /></td><td>
            <asp:Label ID="lblIssueDateFrom" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssueDateFrom %>" /> <asp:TextBox ID="txtIssueDateStart" runat="server" />
            <ajaxToolkit:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtIssueDateStart" Mask="99/99/9999" MaskType="Date" />
            <dramcale:Calendar ID="calFechaInicial" runat="server" DatePickerMode="true" TextBoxId="txtIssueDateStart" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditValidator ID="mevDate" runat="server" ControlExtender="meeDate" ControlToValidate="txtIssueDateStart" Text="*" />
            <asp:Label ID="lblIssueDateTo" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IssueDateTo %>" /> <asp:TextBox ID="txtIssueDateEnd" runat="server" />
            <ajaxToolkit:MaskedEditExtender ID="meeFechaFinal" runat="server" TargetControlID="txtIssueDateEnd" Mask="99/99/9999" MaskType="Date" />
            <dramcale:Calendar ID="calFechaFinal" runat="server" DatePickerMode="true" TextBoxId="txtIssueDateEnd" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditValidator ID="mevFechaFinal" runat="server" ControlExtender="meeFechaFinal" ControlToValidate="txtIssueDateEnd" Text="*" />
            <asp:Label ID="lblIssueDateError" runat="server" Visible="false" />
        </td></tr>
        <tr><td><asp:Label ID="lblCustomer" runat="server" /></td><td><uc:SupplyTrackAutocompleteAdd ID="txtCustomer" runat="server" WebServiceType="Customer" /></td></tr>
        <tr><td><asp:Label ID="lblModel" Text="<%$ Resources:SupplyTrack, Model %>" runat="server" /></td><td><uc:SupplyTrackAutocompleteAdd ID="txtModel" runat="server" WebServiceType="Modelo" /></td></tr>
        <tr><td><asp:Label ID="lblStatus" runat="server" /></td><td>
            <asp:RadioButton ID="rdbStatusAll" runat="server" GroupName="status" Checked="true" />
            <asp:RadioButton ID="rdbStatusOpen" runat="server" GroupName="status" />
            <asp:RadioButton ID="rdbStatusClosed" runat="server" GroupName="status" />
        </td></tr>
    </table>
    <asp:Button ID="btnSearch" runat="server" Text="OK" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:Label ID="lblSearchError" runat="server" Visible="false" />
    <asp:UpdatePanel ID="upResult1" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <asp:GridView ID="tblResult" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" Visible="false"
            OnPageIndexChanging="OnPageIndexChanging_tblResult">
            <Columns>
                <asp:HyperLinkField DataTextField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" DataNavigateUrlFields="ObjectGuid" DataNavigateUrlFormatString="Pag_CustomerInventory.aspx?inventory={0}" />
                <asp:BoundField DataField="IssueDateText" HeaderText="<%$ Resources:SupplyTrack, IssueDate %>" />
                <asp:BoundField DataField="CustomerName" HeaderText="<%$ Resources:SupplyTrack, CustomerName %>" />
                <asp:CheckBoxField DataField="Closed" HeaderText="<%$ Resources:SupplyTrack, Closed %>" />
            </Columns>
        </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
