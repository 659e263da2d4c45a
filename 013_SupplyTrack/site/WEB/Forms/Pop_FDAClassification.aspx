<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_FDAClassification" %>
<%-- Pop_FDAClassification (module 07): the FDA classification of a material (IdParte) and its affirmations. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClose" runat="server" />
    <asp:Label ID="lblProductCode" runat="server" />
    <asp:TextBox ID="txtProductCode" runat="server" />
    <asp:RequiredFieldValidator ID="rfvProductCode" runat="server" ControlToValidate="txtProductCode" />
    <asp:Label ID="lblMarker" runat="server" />
    <asp:TextBox ID="txtMarker" runat="server" />
    <asp:RequiredFieldValidator ID="rfvMarker" runat="server" ControlToValidate="txtMarker" />
    <asp:Label ID="lblStorage" runat="server" />
    <asp:DropDownList ID="ddlStorage" runat="server" />
    <asp:RangeValidator ID="rfvStorage" runat="server" ControlToValidate="ddlStorage" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:DropDownList ID="ddlCountry" runat="server" />
    <asp:RangeValidator ID="rfvCountry" runat="server" ControlToValidate="ddlCountry" MinimumValue="0" MaximumValue="999999999" Type="Double" />
    <asp:Label ID="lblAffirmations" runat="server" />
    <asp:GridView ID="grdAffirmations" runat="server" AutoGenerateColumns="true" />
    <asp:Button ID="btnApplyFDAClassification" runat="server" OnClick="btnApplyFDAClassification_Click" />
    <asp:Button ID="btnDeleteConfiguration" runat="server" OnClick="btnDeleteConfiguration_Click" />
</asp:Content>
