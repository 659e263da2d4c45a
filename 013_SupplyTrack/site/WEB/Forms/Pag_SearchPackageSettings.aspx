<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchPackageSettings" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="upd" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Options %>" /> <asp:RadioButtonList ID="rblOptions" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblOptions_SelectedIndexChanged" />
    <uc:SupplyTrackSearchPartModel ID="searchPartModel" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Part %>" OnValidated="searchPartModel_Validated" />
    <table id="tblGrid" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdCustomerSupplier" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdCustomerSupplier_PageIndexChanging" OnRowDataBound="grdCustomerSupplier_RowDataBound">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnSelect" runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /><asp:Label ID="lblIdEntidad" runat="server" Text='<%# Eval("IdEntidad") %>' style="display: none" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" />
            <asp:BoundField DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblErrors" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
