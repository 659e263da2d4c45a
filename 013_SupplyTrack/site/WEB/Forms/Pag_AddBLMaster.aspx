<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddBLMaster" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:Button ID="btnEventManagement" Text="<%$ Resources:SupplyTrack, EventManagement %>" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLMasterNumber %>" /> <asp:TextBox ID="txtBlMasterNumber" runat="server" />
    <asp:RequiredFieldValidator ID="rfvBlMasterNumber" runat="server" ControlToValidate="txtBlMasterNumber" Text="*" />
    <asp:UpdatePanel ID="udpCarrier" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:HiddenField ID="hdnCarrier" runat="server" Value="-1" />
    <asp:Button ID="btnCarrier" Text="<%$ Resources:SupplyTrack, Carrier %>" runat="server" OnClick="btnValidateCarrier_Click" CausesValidation="false" />
    <input type="button" id="btnSearchCarrier" value="<%$ Resources:SupplyTrack, SearchCarrier %>" runat="server" onclick="OpenWindowSearchCarrier()" />
    <asp:RequiredFieldValidator ID="rfvCarrier" runat="server" ControlToValidate="txtCarrier" Text="*" />
    <asp:Label ID="lblCarrierDescription" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:UpdatePanel ID="udpSelectBL" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr id="trSelectBL" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="udpBLNumber" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    BL <asp:TextBox ID="txtBL" runat="server" />
    <asp:HiddenField ID="hdnBL" runat="server" Value="-1" />
    <asp:Button ID="btnBL" Text="BL" runat="server" OnClick="btnValidateBL_Click" CausesValidation="false" />
    <input type="button" id="btnSearchBL" runat="server" value="..." onclick="OpenWindowSearchBL();" />
    <asp:Label ID="lblBLDescription" runat="server" />
    <asp:Button ID="btnAddBL" Text="<%$ Resources:SupplyTrack, AddBL %>" runat="server" OnClick="btnAddBL_OnClick" CausesValidation="false" />
    <table><tr id="trGrdBL" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdBls" runat="server" AutoGenerateColumns="false" OnRowCreated="GrdBls_RowCreated">
        <Columns><asp:BoundField DataField="Guia1" HeaderText="<%$ Resources:SupplyTrack, WayBillNumber %>" /><asp:TemplateField /></Columns>
    </asp:GridView>
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblTotal" runat="server" Text="0" />
</asp:Content>
