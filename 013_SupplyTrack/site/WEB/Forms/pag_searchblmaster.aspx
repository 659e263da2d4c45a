<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchBLMaster" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnNewSearch" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNewSearch_Click" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:UpdatePanel ID="udpTransportType" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <webc:DropDownListEx ID="ddlTransportType" runat="server" DataSourceID="odsTransportType" DataTextField="Name" DataValueField="IdCatalog" AppendDataBoundItems="true">
        <asp:ListItem Value="-1" Text="" />
    </webc:DropDownListEx>
    <asp:ObjectDataSource ID="odsTransportType" runat="server" TypeName="SupplyTrack.BLL.CatTransportModeBLL" SelectMethod="Select" OnObjectCreating="odsTransportType_ObjectCreating" OnSelected="odsTransportType_Selected" OnSelecting="odsTransportType_Selecting" />
    <asp:UpdatePanel ID="udpLogisticRoute" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:TextBox ID="txtLogisticRouteNumber" runat="server" />
    <asp:HiddenField ID="hdnIdLogisticRoute" runat="server" Value="-1" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLMasterNumber %>" /> <asp:TextBox ID="txtBlMasterNumber" runat="server" />
    <asp:UpdatePanel ID="udpCarrier" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:HiddenField ID="hdnCarrier" runat="server" Value="-1" />
    <asp:Button ID="btnCarrier" Text="<%$ Resources:SupplyTrack, Carrier %>" runat="server" OnClick="btnValidateCarrier_Click" />
    <input type="button" id="btnSearchCarrier" value="<%$ Resources:SupplyTrack, SearchCarrier %>" runat="server" onclick="OpenWindowSearchCarrier()" />
    <asp:Label ID="lblCarrierDescription" runat="server" />
    <asp:UpdatePanel ID="udpButtons" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdBlMasters" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdBlMasters_PageIndexChanging">
        <Columns>
            <asp:HyperLinkField DataTextField="BLMasterNumber" HeaderText="<%$ Resources:SupplyTrack, BLMasterNumber %>" DataNavigateUrlFields="IdBLMaster" DataNavigateUrlFormatString="Pag_AddBLMaster.aspx?IdBlMaster={0}" />
            <asp:BoundField DataField="CarrierNumber" HeaderText="<%$ Resources:SupplyTrack, CarrierNumber %>" /><asp:BoundField DataField="CarrierName" HeaderText="<%$ Resources:SupplyTrack, CarrierName %>" /><asp:BoundField DataField="TransportType" HeaderText="<%$ Resources:SupplyTrack, TransportType %>" />
        </Columns>
    </asp:GridView>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
