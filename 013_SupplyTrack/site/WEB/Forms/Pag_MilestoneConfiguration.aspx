<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MilestoneConfiguration" %>
<%-- Pag_MilestoneConfiguration (module 18): the company's milestone configuration, inbound (1) or outbound (2), or with
     ?Custom=1 the one of a supplier or customer picked in the box; the tree (MilestoneConfig_Hierarchy) saves through
     the page's web methods. --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="MilestoneConfig_Hierarchy" Src="~/WEB/UserControls/MilestoneConfig_Hierarchy.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" EnablePageMethods="true" />
    <div id="lblTitle" runat="server"></div>
    <asp:Literal ID="litOperationType" runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rblTipoOperacion" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblTipoOperacion_Changed">
        <asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Inbound %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Outbound %>" />
    </asp:RadioButtonList>
    <asp:CheckBox ID="cbEnable" runat="server" Text="<%$ Resources:SupplyTrack, ShowDisabled %>" />
    <asp:Label ID="lblSupplierCustomer" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="acSupplier" runat="server" Visible="false" WebServiceType="Supplier" OnSelect="SearchbySupplierCustomer" />
    <uc:SupplyTrackAutocompleteAdd ID="acCustomer" runat="server" Visible="false" WebServiceType="Customer" OnSelect="SearchbySupplierCustomer" />
    <asp:Label ID="lblMessageInoundOutBound" runat="server" />
    <asp:Label ID="lblMessageError" runat="server" />
    <uc:MilestoneConfig_Hierarchy ID="mcc" runat="server" />
</asp:Content>
