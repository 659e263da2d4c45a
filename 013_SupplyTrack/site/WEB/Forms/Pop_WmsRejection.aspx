<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_WmsRejection" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%-- Pop_WmsRejection (module 17). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblRejectionLine" runat="server" Text="<%$ Resources:SupplyTrack, RejectionLine %>" />
    <asp:Label ID="lblRejectionWMS" runat="server" Text="<%$ Resources:SupplyTrack, RejectionWMS %>" Visible="false" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartModel %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModel" runat="server" />
    <asp:Label ID="lblDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtDate" runat="server" />
    <dramcale:Calendar ID="CalendarDate" runat="server" DatePickerMode="true" TextBoxId="txtDate" />
    <asp:Label ID="lblPart" runat="server" />
    <asp:Label ID="lblPartDesc" runat="server" />
    <asp:Label ID="lbl_Qty" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txt_Qty" runat="server" />
    <asp:RequiredFieldValidator ID="requiredQty" runat="server" ControlToValidate="txt_Qty" Text="*" />
    <asp:Label ID="lblDescription" runat="server" />
    <asp:Label ID="lblDescDesc" runat="server" />
    <asp:Label ID="lblLocationRej" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <asp:DropDownList ID="ddlLocation" runat="server" DataTextField="Code" DataValueField="IdWMSLocation" />
    <asp:RadioButton ID="rbPlant" Text="<%$ Resources:SupplyTrack, Plant %>" runat="server" AutoPostBack="true" OnCheckedChanged="rbPlantChanged" />
    <asp:RadioButton ID="rbReturn" Text="<%$ Resources:SupplyTrack, Returned %>" runat="server" AutoPostBack="true" OnCheckedChanged="rbReturnChanged" />
    <div id="dvLine" runat="server"></div>
    <asp:Label ID="lblLine" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Line %>" /> <asp:DropDownList ID="ddlLine" runat="server" DataTextField="Descripcion" DataValueField="Line" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <uc:SupplyTrackSearchLocation ID="CtrlSearchLocation" runat="server" />
    <asp:Label ID="lblLocal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Local %>" /> <asp:DropDownList ID="ddlLocal" runat="server" DataTextField="Descripcion" DataValueField="Local" />
    <asp:Label ID="lblOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <asp:TextBox ID="txtOrder" runat="server" />
    <asp:Label ID="lblObservations" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:DropDownList ID="ddlObservations" runat="server" DataTextField="Descripcion" DataValueField="Observations" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CostCenter %>" /> <asp:DropDownList ID="ddlCostCenter" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCostCenter_Changed" DataTextField="Descripcion" DataValueField="IdCostCenter" />
    <asp:Label ID="Label2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SubAccount %>" /> <asp:DropDownList ID="ddlSubAccount" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSubAccount_Changed" DataTextField="Descripcion" DataValueField="IdSubAccount" AppendDataBoundItems="true" />
    <asp:Label ID="Label3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Account %>" /> <asp:DropDownList ID="ddlAccount" runat="server" DataTextField="Descripcion" DataValueField="IdAccount" AppendDataBoundItems="true" />
    <div id="lblComments" runat="server"></div>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comment %>" /> <asp:TextBox ID="txtComment" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
<script type="text/javascript">
function ValidNum(e) { return /[\d.]/.test(String.fromCharCode(e.which || e.keyCode)); }
</script>
</asp:Content>
