<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddCarrier3" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%-- Pop_AddCarrier3 (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:TextBox ID="lblName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="lblShortName" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShortName %>" /> <asp:TextBox ID="lblShortName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="lblShortName" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UrlPage %>" /> <asp:TextBox ID="lblUrlPage" runat="server" />
    <asp:RegularExpressionValidator ID="regPgWeb1" runat="server" ControlToValidate="lblUrlPage" ValidationExpression=".*" Text="*" />
    <asp:Button ID="Apply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="Apply_Click" />
    <obougrid:Grid ID="grdCarrier3" runat="server" ClientSideEvents-OnClientSelect="onSelectRecordGridObout" AutoGenerateColumns="false">
      <Columns>
        <obougrid:Column DataField="IdCarrier3" Visible="false" />
        <obougrid:Column DataField="NombreCorto" HeaderText="<%$ Resources:SupplyTrack, ShortName %>" />
        <obougrid:Column DataField="UrlPage" HeaderText="<%$ Resources:SupplyTrack, UrlPage %>" />
      </Columns>
    </obougrid:Grid>
<script type="text/javascript">
function txtValid(textBox) { textBox.value = textBox.value.trim(); }
</script>
</asp:Content>
