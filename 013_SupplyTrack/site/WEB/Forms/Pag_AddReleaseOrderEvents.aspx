<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddReleaseOrderEvents" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_AddReleaseOrderEvents (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="updatepanelrelease" runat="server" OnLoad="updatepanelrelease_Load"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplier" runat="server" RaiseServerEvent="true" />
    <asp:HiddenField ID="hdnSupplier" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCtrlSearchSupplier" runat="server" EnableClientScript="false" ControlToValidate="ddlSupplierLocationNumber" Text="*" />
    <table id="tableLocation" runat="server"><tr><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierLocationNumber %>" /> <asp:DropDownList ID="ddlSupplierLocationNumber" runat="server" />
    <asp:RequiredFieldValidator ID="cbSupplierLocationNumber" runat="server" EnableClientScript="false" ControlToValidate="ddlSupplierLocationNumber" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <uc:SupplyTrackSearchPartModel ID="spmPartModel" runat="server" OnValidated="spmPartModel_Validated" />
    <asp:RequiredFieldValidator ID="rfvspmPartModel" runat="server" EnableClientScript="false" ControlToValidate="FileUploadExcel" Text="*" />
    Excel <asp:FileUpload ID="FileUploadExcel" runat="server" />
    <asp:RequiredFieldValidator ID="rfvFileUploadExcel" runat="server" EnableClientScript="false" ControlToValidate="FileUploadExcel" Text="*" />
    <asp:RegularExpressionValidator ID="revFileUploadExcel" runat="server" EnableClientScript="false" ControlToValidate="FileUploadExcel" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:LinkButton ID="lnkLayout" Text="<%$ Resources:SupplyTrack, DownloadLayout %>" runat="server" OnClick="lnkLayout_OnClick" CausesValidation="false" />
    <asp:RadioButtonList ID="RadioButtonListOption" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Add %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Overwrite %>" /></asp:RadioButtonList>
    <table><tr id="IdLog" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMensajes" runat="server" />
    <table><tr id="trLayoutWrongMessage" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMensajesNotAllow" runat="server" />
    <asp:Button ID="ButtonApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="ButtonApply_Click" />
    <table id="tableGrdRelease" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdRelease" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdRelease_PageIndexChanging"><Columns><asp:BoundField DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" /></Columns></asp:GridView>
    <uc:ModalProgress ID="ModalProgress" runat="server" />
</asp:Content>
