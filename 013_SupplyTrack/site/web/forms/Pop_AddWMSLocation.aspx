<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddWMSLocation" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_AddWMSLocation (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpAddConfigurationWMS" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitle" runat="server"></div>
    <asp:HiddenField ID="idLocation" runat="server" />
    <asp:HiddenField ID="lstWMSLocation" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClientClick="window.close(); return false;" />
    <asp:Label ID="lblParentLocation" runat="server" />
    <asp:TextBox ID="txtParentLocation" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredtxtLocation" runat="server" ControlToValidate="txtParentLocation" ValidationGroup="Apply" Text="*" />
    <asp:Label ID="lblCanReceive" runat="server" />
    <asp:CheckBox ID="chkCanReceive" runat="server" AutoPostBack="true" OnCheckedChanged="chkCanReceive_Click" />
    <asp:Label ID="lblCode" runat="server" />
    <asp:TextBox ID="txtCode" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredtxtCode" runat="server" ControlToValidate="txtCode" ValidationGroup="Apply" Text="*" />
    <asp:Label ID="lblAutomaticGeneration" runat="server" />
    <asp:CheckBox ID="chkAutomaticGeneration" runat="server" AutoPostBack="true" OnCheckedChanged="chkAutomaticGeneration_CheckedChanged" />
    <asp:Label ID="lblERPCode" runat="server" />
    <asp:TextBox ID="txtERPCode" runat="server" />
    <div id="divGenerationLabel" runat="server"><asp:Label ID="lblSubffix" runat="server" /></div>
    <div id="divGenerationText" runat="server">
    <asp:TextBox ID="txtRangeA" runat="server" />
    <asp:Label ID="lblTo" runat="server" />
    <asp:TextBox ID="txtRangeB" runat="server" />
    <ajax:MaskedEditExtender ID="vldRangeA" runat="server" TargetControlID="txtRangeA" />
    <ajax:MaskedEditExtender ID="vldRangeB" runat="server" TargetControlID="txtRangeB" />
    <asp:RequiredFieldValidator ID="rfvRangeA" runat="server" ControlToValidate="txtRangeA" ValidationGroup="Copy" Text="*" />
    <asp:RequiredFieldValidator ID="rfvRangeB" runat="server" ControlToValidate="txtRangeB" ValidationGroup="Copy" Text="*" />
    </div>
    <asp:Label ID="lblDescription" runat="server" />
    <asp:TextBox ID="txtDescription" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredtxtDescription" runat="server" ControlToValidate="txtDescription" ValidationGroup="Apply" Text="*" />
    <asp:Label ID="lblDefault" runat="server" />
    <asp:CheckBox ID="chkDefault" runat="server" />
    <table><tr id="trStatus" runat="server"><td>
    <asp:Label ID="lblStatus" runat="server" />
    <asp:RadioButtonList ID="rblStatus" runat="server" />
    <asp:RequiredFieldValidator ID="rfvStatus" runat="server" ControlToValidate="rblStatus" ValidationGroup="Apply" Text="*" />
    </td></tr></table>
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" ValidationGroup="Apply" />
    <asp:Button ID="btnCreateCopy" runat="server" OnClick="btnCreateCopy_Click" ValidationGroup="Copy" />
    <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
    <asp:Button ID="btnPostBack" runat="server" OnClick="btnPostBack_Click" />
    <%-- a node of the tree picked: btnPostBack_Click takes its id --%>
    <script type="text/javascript">$(document).on('click', '.ob_tree li', function (e) { e.stopPropagation(); __doPostBack('ctl00$ContentPlaceHolder1$btnPostBack', this.id); });</script>
    <asp:Panel ID="pnlTrvLocation" runat="server" />
    <asp:Literal ID="treYMSLocation" runat="server" />
    <table id="tblPartModel" runat="server"><tr><td></td></tr></table>
    <asp:RadioButton ID="rdbParte" Text="<%$ Resources:SupplyTrack, Part %>" GroupName="PartModel" runat="server" AutoPostBack="true" OnCheckedChanged="rdbParte_Click" />
    <asp:RadioButton ID="rdbModelo" Text="<%$ Resources:SupplyTrack, Model %>" GroupName="PartModel" runat="server" AutoPostBack="true" OnCheckedChanged="rdbModelo_Click" />
    <asp:TextBox ID="txtNumParteModelo" runat="server" />
    <asp:Button ID="btnValidatePartClient" Text="<%$ Resources:SupplyTrack, ValidatePartOnClient %>" runat="server" OnClick="btnValidatePartClient_Click" />
    <input type="button" id="btnSearchPart" value="<%$ Resources:SupplyTrack, SearchPart %>" runat="server" onclick="OpenWindowSearchPart()" />
    <input type="button" id="btnSearchModel" value="<%$ Resources:SupplyTrack, SearchModel %>" runat="server" onclick="OpenWindowSearchModel()" />
    <asp:Button ID="btnValidatePartServer" Text="<%$ Resources:SupplyTrack, ValidatePartOnServer %>" runat="server" OnClick="btnValidatePartServer_Click" />
    <asp:Label ID="lblNumParteModelo" runat="server" />
    <asp:Label ID="lblHorrors" runat="server" />
    <asp:Label ID="lblTitle1" runat="server" />
    <table><tr id="trModel" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdModel" runat="server" AutoGenerateColumns="false">
      <Columns><asp:BoundField DataField="IdParte" /><asp:BoundField DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" /><asp:BoundField DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" /><asp:TemplateField><ItemTemplate><asp:CheckBox ID="chk" runat="server" /></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <table><tr id="trParts" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdPart" runat="server" AutoGenerateColumns="false">
      <Columns><asp:BoundField DataField="IdParte" /><asp:BoundField DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" /><asp:BoundField DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" /><asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="chk" runat="server" /></ItemTemplate></asp:TemplateField></Columns>
    </asp:GridView>
    <asp:Button ID="btnApplyRel" runat="server" OnClick="btnApplyRel_Click" />
    <asp:Button ID="btnDeleteRel" runat="server" OnClick="btnDeleteRel_Click" />
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:HiddenField ID="hdnIdWMSLocation" runat="server" />
    <asp:HiddenField ID="hdnIdWMSCode" runat="server" />
    <asp:HiddenField ID="hdnIsUpdate" runat="server" />
    <asp:HiddenField ID="hdnIdWMSLocationP" runat="server" />
    <asp:HiddenField ID="hdnPart" runat="server" />
    <asp:HiddenField ID="hdnModel" runat="server" />
    <asp:Label ID="lblHeaderMessages" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
