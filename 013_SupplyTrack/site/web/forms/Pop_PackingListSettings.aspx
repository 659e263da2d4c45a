<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_PackingListSettings" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <script type="text/javascript">
        function openWindowIdentifiers(idBLPackage, reloadControlId) {
            if (idBLPackage != '') window.open('Pop_AddPackageIdentifiers.aspx?IdBLPackage=' + idBLPackage, 'MyOpenWindowIdentifiers', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=700,height=550');
            __doPostBack(reloadControlId, '');
        }
    </script>
    <asp:UpdatePanel ID="udpPage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblPackingListNumber" runat="server" />
    <asp:Label ID="lblTransportDocument" runat="server" />
    <asp:TextBox ID="txtPackingListNumber" runat="server" />
    <asp:Label ID="lbl_TransportDocument" runat="server" />
    <asp:Label ID="lblEquipmentNumber" runat="server" />
    <asp:Label ID="lbl_EquipmentNumber" runat="server" />
    <asp:Label ID="lblEquipment" runat="server" />
    <asp:Label ID="lbl_Equipment" runat="server" />
    <asp:Label ID="lblPackagelessMerchandize" runat="server" />
    <table id="PackageslessTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackagelessMerchandise" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdPackagelessMerchandise_PageIndexChanging" OnRowDataBound="grdPackagelessMerchandise_RowDataBound" OnRowUpdating="grdPackagelessMerchandise_RowUpdating">
        <Columns>
            <asp:BoundField />
            <asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField />
            <asp:BoundField DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartModelNumber %>" />
            <asp:BoundField DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, PartModelDescription %>" />
            <asp:BoundField DataField="NetWeight" HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" />
            <asp:BoundField DataField="QtyWhitoutPackage" />
            <asp:BoundField />
            <asp:TemplateField><ItemTemplate><webc:DropDownListEx ID="ddlPack" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlFinalLocation" runat="server" DataTextField="FullDescription" DataValueField="IdUbicacion" /><asp:Label ID="lblIdLocation" runat="server" Text='<%# Eval("IdLocationUnpack") %>' /><asp:Button ID="btnUpdateRow" Text="<%$ Resources:SupplyTrack, UpdateRow %>" runat="server" CommandName="Update" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkPack" runat="server" /><asp:TextBox ID="txtPack" runat="server" Text='<%# Eval("QtyWhitoutPackage") %>' /><asp:Label ID="lblIdPackingListDetail" runat="server" Text='<%# Eval("IdPackingListDetail") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnGenPackages" runat="server" OnClick="btnGenPackages_Click" />
    <asp:Button ID="btnAddToSelectedPackage" runat="server" OnClick="btnAddToSelectedPackage_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblPackages" runat="server" />
    <asp:Panel ID="pnlPackages" runat="server" />
    <table id="PackagesTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackages" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPackages_RowDataBound" OnRowCommand="grdPackages_RowCommand" OnPageIndexChanging="grdPackages_PageIndexChanging" OnRowUpdating="grdPackages_RowUpdating">
        <Columns>
            <asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Number %>"><ItemTemplate><asp:Label ID="lblSee" runat="server" /><asp:Image ID="btnIdentifiers" runat="server" Visible="false" /><asp:Label ID="lblIdentSerial" runat="server" Visible="false" /><asp:GridView ID="grdIdentifierSerial" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="grdIdentifierSerial_RowDataBound" OnRowCommand="grdIdentifierSerial_RowCommand" OnPageIndexChanging="grdIdentifierSerial_PageIndexChanging">
                <Columns><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Number %>"><ItemTemplate><%# Eval("Number") %></ItemTemplate><FooterTemplate><asp:TextBox ID="txtIdentifier" runat="server" /></FooterTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SerialNumber %>"><ItemTemplate><%# Eval("SerialNumber") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="txtSerialNumber" runat="server" /><asp:Button ID="btnFilter" Text="<%$ Resources:SupplyTrack, Filter %>" runat="server" CommandName="FilterIdentifier" /></FooterTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkDelete" runat="server" /><asp:Label ID="lblIdPackageIdentifier" runat="server" Text='<%# Eval("IdPackageIdentifier") %>' /></ItemTemplate></asp:TemplateField></Columns>
            </asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="PackageType" HeaderText="<%$ Resources:SupplyTrack, PackageType %>" />
            <asp:BoundField DataField="Large" DataFormatString="{0:0.##}" />
            <asp:BoundField DataField="Width" HeaderText="<%$ Resources:SupplyTrack, Width %>" DataFormatString="{0:0.##}" />
            <asp:BoundField DataField="Height" HeaderText="<%$ Resources:SupplyTrack, Height %>" DataFormatString="{0:0.##}" />
            <asp:BoundField DataField="NetWeight" HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" />
            <asp:BoundField DataField="GrossWeight" HeaderText="<%$ Resources:SupplyTrack, GrossWeight %>" />
            <asp:BoundField />
            <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlFinalLocation" runat="server" DataTextField="FullDescription" DataValueField="IdUbicacion" /><asp:Label ID="lblIdFinalLocation" runat="server" Text='<%# Eval("IdFinalLocation") %>' /><asp:Label ID="lblIdPackingListDetail" runat="server" Text='<%# Eval("IdPackingListDetail") %>' /><asp:Button ID="btnUpdateRow" Text="<%$ Resources:SupplyTrack, UpdateRow %>" runat="server" CommandName="Update" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblBLPackage" runat="server" Text='<%# Eval("IdBLPackage") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkDelete" runat="server" /><asp:Button ID="btnDeleteIdentifier" Text="<%$ Resources:SupplyTrack, DeleteIdentifier %>" runat="server" CommandName="DeleteIdentifier" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnUndoSearch" Text="<%$ Resources:SupplyTrack, UndoSearch %>" runat="server" CommandName="UndoSearch" Visible="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="chkSelect" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pack %>" /> <asp:CheckBox ID="chkPack" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnUpdate" runat="server" OnClick="btnUpdate_Click" />
    <asp:Button ID="btnNewPackage" runat="server" OnClick="btnNewPackage_Click" />
    <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
    <input type="button" id="btnPackageSeries" value="<%= GetGlobalResourceObject("SupplyTrack", "PackageSeries") %>" onclick="OpenWindowSerialNumbers();" />
    <input type="button" id="btnOnBoardSeries" value="<%= GetGlobalResourceObject("SupplyTrack", "OnBoardSeries") %>" onclick="OpenWindowOnBoardSerialNumbers();" />
    <asp:DropDownList ID="ddl" runat="server" Visible="false" />
    <asp:Button ID="btnReload" Text="<%$ Resources:SupplyTrack, Reload %>" runat="server" OnClick="btnReload_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:Panel ID="Temp" runat="server" />
</asp:Content>
