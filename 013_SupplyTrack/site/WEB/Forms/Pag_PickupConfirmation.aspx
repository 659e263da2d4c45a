<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PickupConfirmation" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchRelease" Src="~/WEB/UserControls/SupplyTrackSearchRelease.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchCargoRelease" Src="~/WEB/UserControls/SupplyTrackSearchCargoRelease.ascx" %>
<%-- Pag_PickupConfirmation (module 16) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblErrors" runat="server" />
    <asp:RadioButtonList ID="rblSelectReleaseCargo" runat="server" OnSelectedIndexChanged="rblSelectReleaseCargo_OnSelectedIndexChanged" />
    <table id="tbl_Release" runat="server"><tr><td></td></tr></table>
    <uc:SupplyTrackSearchRelease ID="ctrlSearchRelease" runat="server" />
    <asp:TextBox ID="txtReleaseDate" runat="server" />
    <dramcale:Calendar ID="dteRelease" runat="server" />
    <ajax:MaskedEditExtender ID="meeRelease" runat="server" TargetControlID="txtReleaseDate" Mask="99/99/9999" MaskType="Date" />
    <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplier" runat="server" />
    <asp:TextBox ID="txtConfirmedDate" runat="server" />
    <dramcale:Calendar ID="dteConfirmed" runat="server" />
    <ajax:MaskedEditExtender ID="meeConfirmed" runat="server" TargetControlID="txtConfirmedDate" Mask="99/99/9999" MaskType="Date" />
    <uc:SupplyTrackSearchPartModel ID="ctrlSearchPartModel" runat="server" />
    <asp:TextBox ID="txtPickupConfirmationDate" runat="server" />
    <dramcale:Calendar ID="calConfirmationDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeConfirmationDate" runat="server" TargetControlID="txtPickupConfirmationDate" Mask="99/99/9999" MaskType="Date" />
    <asp:TextBox ID="txtDescription" runat="server" />
    <asp:TextBox ID="txtUbicacion" runat="server" />
    <asp:Button ID="btnValUbicacion" runat="server" OnClick="btnValUbicacion_Click" />
    <input type="button" id="btnUbicacionEmb" runat="server" />
    <asp:Label ID="lblDestinyLocationDesc" runat="server" />
    <asp:HiddenField ID="hdnIdUbicacionDestino" runat="server" Value="-1" />
    <asp:CheckBox ID="chkOnlyEditable" runat="server" />
    <asp:Button ID="btnApplyFilter" runat="server" />
    <asp:Button ID="btnClearFilter" runat="server" OnClick="btnClearFilter_OnClick" />
    <table id="tbl_CargoRelease" runat="server"><tr><td></td></tr></table>
    <uc:SupplyTrackSearchCargoRelease ID="scCargoRelease" runat="server" />
    <asp:TextBox ID="txtCargoReleaseDate" runat="server" />
    <dramcale:Calendar ID="dteCargoRelease" runat="server" />
    <ajax:MaskedEditExtender ID="meeCargoRelease" runat="server" TargetControlID="txtCargoReleaseDate" Mask="99/99/9999" MaskType="Date" />
    <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplierCargoRelease" runat="server" />
    <asp:TextBox ID="txtConfirmedDateCargoRelease" runat="server" />
    <dramcale:Calendar ID="dteConfirmedCargoRelease" runat="server" />
    <ajax:MaskedEditExtender ID="meeConfirmedCargoRelease" runat="server" TargetControlID="txtConfirmedDateCargoRelease" Mask="99/99/9999" MaskType="Date" />
    <uc:SupplyTrackSearchPartModel ID="ctrlSearchPartModelCargoRelease" runat="server" />
    <asp:TextBox ID="txtPickupConfirmationDateCargoRelease" runat="server" />
    <dramcale:Calendar ID="calConfirmationDateCargoRelease" runat="server" />
    <ajax:MaskedEditExtender ID="meeConfirmationDateCargoRelease" runat="server" TargetControlID="txtPickupConfirmationDateCargoRelease" Mask="99/99/9999" MaskType="Date" />
    <asp:TextBox ID="txtDescriptionCargoRelease" runat="server" />
    <asp:TextBox ID="txtUbicacionCargoRelease" runat="server" />
    <asp:Button ID="btnValUbicacionCargoRelease" runat="server" OnClick="btnValUbicacionCargoRelease_Click" />
    <input type="button" id="btnUbicacionEmbCargoRelease" runat="server" />
    <asp:Label ID="lblDestinyLocationDescCargoRelease" runat="server" />
    <asp:HiddenField ID="hdnIdUbicacionDestinoCargoRelease" runat="server" Value="-1" />
    <asp:CheckBox ID="chkOnlyEditableCargoRelease" runat="server" />
    <asp:Button ID="btnApplyFilterCargoRelease" runat="server" OnClick="btnApplyFilterCargoRelease_OnClick" />
    <asp:Button ID="btnClearFilterCargoRelease" runat="server" OnClick="btnClearFilterCargoRelease_OnClick" />
    <table><tr id="trGrdRelease" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdCarrierRelease" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdCarrierRelease_PageIndexChanging" OnRowCancelingEdit="grdCarrierRelease_RowCancelingEdit" OnRowCommand="grdCarrierRelease_RowCommand" OnRowDataBound="grdCarrierRelease_RowDataBound" OnRowEditing="grdCarrierRelease_RowEditing" OnRowUpdating="grdCarrierRelease_RowUpdating" />
    <table><tr id="trGrdCargoRelease" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdCarrierCargoRelease" runat="server" AutoGenerateColumns="true" OnRowCancelingEdit="grdCarrierCargoRelease_RowCancelingEdit" OnRowEditing="grdCarrierCargoRelease_RowEditing" OnRowUpdating="grdCarrierCargoRelease_RowUpdating" OnPageIndexChanging="grdCarrierCargoRelease_PageIndexChanging" OnRowCommand="grdCarrierCargoRelease_RowCommand" OnRowDataBound="grdCarrierCargoRelease_RowDataBound" />
    <asp:Button ID="btnConfirm" runat="server" OnClick="btnConfirm_OnClick" />
</asp:Content>
