<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddMaterialSubstitute" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="suppcont" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- Pop_AddMaterialSubstitute (module 07): a substitute of a bill-of-materials element (IdMS) or one to change (IdSub). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scmPopSub" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:UpdatePanel ID="pnlControlsSub" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMaterial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialSubstitute %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtMaterialSubstitute" runat="server" OnSelect="txtMaterialSubstitute_Select" WebServiceType="PartModel" />
    <asp:Label ID="lblDescriptionMaterial" runat="server" />
    <asp:Label ID="lblDescriptionSubstitute" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RequiredQuantity %>" /> <asp:TextBox ID="txtRequiredQty" runat="server" />
    <div id="labelUnidadM1" runat="server"></div>
    <asp:CompareValidator ID="cvRequiredQty" runat="server" ControlToValidate="txtRequiredQty" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:RegularExpressionValidator ID="revRequiredQty" runat="server" ControlToValidate="txtRequiredQty" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="rfvRequieredQty" runat="server" ControlToValidate="txtRequiredQty" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ScrapQuantity %>" /> <asp:TextBox ID="txtScrapQty" runat="server" />
    <div id="labelUnidadM2" runat="server"></div>
    <asp:RegularExpressionValidator ID="revScrapQty" runat="server" ControlToValidate="txtScrapQty" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="rfvScrapQty" runat="server" ControlToValidate="txtScrapQty" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WasteQuantity %>" /> <asp:TextBox ID="txtWasteQty" runat="server" />
    <div id="labelUnidadM3" runat="server"></div>
    <asp:RegularExpressionValidator ID="revWasteQty" runat="server" ControlToValidate="txtWasteQty" ValidationExpression=".*" Text="*" />
    <asp:RequiredFieldValidator ID="rfvWasteQty" runat="server" ControlToValidate="txtWasteQty" Text="*" />
    <asp:Label ID="lblTotalQty" runat="server" />
    <div id="labelUnidadM4" runat="server"></div>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClientClick="window.close(); return false;" />
    <suppcont:ScriptSection ID="ScriptSection1" runat="server" />
</asp:Content>
