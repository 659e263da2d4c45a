<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddGuardHouse" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_AddGuardHouse (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpAddYMSReception" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:HiddenField ID="idLocation" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblDescriptionEspanish" runat="server" />
    <asp:TextBox ID="txtDescriptionEspanish" runat="server" />
    <asp:RequiredFieldValidator ID="rfvDescriptionEspanish" runat="server" ControlToValidate="txtDescriptionEspanish" ValidationGroup="Apply" />
    <asp:Label ID="lblDescriptionEnglish" runat="server" />
    <asp:TextBox ID="txtDescriptionEnglish" runat="server" />
    <asp:RequiredFieldValidator ID="rfvDescriptionEnglish" runat="server" ControlToValidate="txtDescriptionEnglish" ValidationGroup="Apply" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" ValidationGroup="Apply" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <table><tr id="trGridStatus" runat="server"><td></td></tr></table>
    <asp:Label ID="lblTransportEquipment" runat="server" />
    <asp:GridView ID="grdGuardHouse" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanging="grdGuardHouse_SelectedIndexChanging">
      <Columns><asp:BoundField DataField="IdCatalog" /><asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" /><asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" /></Columns>
    </asp:GridView>
    <asp:Label ID="lblHeaderMessages" runat="server" />
    <asp:HiddenField ID="hdnIdCatalog" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
