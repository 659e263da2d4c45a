<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MilestoneConfigurationLayout" %>
<%-- Pag_MilestoneConfigurationLayout (module 18): the milestone configuration of a company and transaction type as a layout: its rows edited, added, downloaded and uploaded. The company picked and
     searched lists its milestones (read only: the rows' edit, notification, cause and event sub-grids have no markup yet);
     a row typed below them is added to the company's configuration. --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteUserName" Src="~/WEB/UserControls/SupplyTrackAutoCompleteUserName.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptmanager" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblDdlCompany" runat="server" />
    <asp:DropDownList ID="drpListCompany" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpListCompany_OnChanged" />
    <asp:Label ID="lblTypeTransaction" runat="server" />
    <asp:DropDownList ID="drpListTypeTransaction" runat="server" />
    <asp:Button ID="BtnSearch" runat="server" OnClick="btnSearch_OnClick" CausesValidation="false" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:PlaceHolder ID="phResults" runat="server" />
    <asp:Repeater ID="rpterMilestoneConfiguration" runat="server"><ItemTemplate>
        <asp:PlaceHolder ID="plhRowOnlyRead" runat="server">
            <asp:Label ID="lblConsecutive" runat="server" Text='<%# Eval("Consecutive") %>' />
            <asp:Label ID="lblCode" runat="server" Text='<%# Eval("Code") %>' />
            <asp:Label ID="lblDisplayDescription" runat="server" Text='<%# Eval("Description") %>' />
            <asp:Label ID="lblTradException" runat="server" Text='<%# Eval("Exception") %>' />
            <asp:Label ID="lblStatus" runat="server" Text='<%# Eval("IdMilestoneStatus") %>' />
            <asp:Label ID="lblDocumentType" runat="server" Text='<%# Eval("DocumentType") %>' />
        </asp:PlaceHolder>
    </ItemTemplate></asp:Repeater>
    </ContentTemplate></asp:UpdatePanel>
    
    <asp:HiddenField ID="hdfIdCompany" runat="server" />
    <asp:HiddenField ID="hdfIdSupplier" runat="server" />
    <asp:TextBox ID="txtInsertConsecutive" runat="server" />
    <asp:RequiredFieldValidator ID="validateInsertConsecutive" runat="server" ControlToValidate="txtInsertConsecutive" />
    <asp:CompareValidator ID="numValidatorConsecutive" runat="server" ControlToValidate="txtInsertConsecutive" Operator="DataTypeCheck" Type="Integer" />
    <asp:TextBox ID="txtInsertCode" runat="server" />
    <asp:RequiredFieldValidator ID="validatorCode" runat="server" ControlToValidate="txtInsertCode" />
    <asp:TextBox ID="txtInsertDisplayDescription" runat="server" />
    <asp:RequiredFieldValidator ID="validatorDescription" runat="server" ControlToValidate="txtInsertDisplayDescription" />
    <asp:DropDownList ID="ddpInsertTradException" runat="server"><asp:ListItem Value="">---</asp:ListItem><asp:ListItem Value="False" /><asp:ListItem Value="True" /></asp:DropDownList>
    <asp:DropDownList ID="ddpInsertStatus" runat="server" />
    <asp:DropDownList ID="ddpInsertDocumentType" runat="server" />
    <uc:SupplyTrackAutoCompleteUserName ID="txtInsertLoginResponsible" runat="server" />
    <asp:ImageButton ID="btnInsert" runat="server" OnClick="btnInsert_OnClick" />
    <asp:Button ID="btnDownloadLayout" runat="server" OnClick="btnDownloadLayout_Click" />
    <asp:FileUpload ID="btnUploadFile" runat="server" />
    <asp:Button ID="btnUploadLayout" runat="server" OnClick="btnUploadLayout_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
