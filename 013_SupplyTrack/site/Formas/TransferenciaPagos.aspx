<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.TransferenciaPagos" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <input type="file" id="txtArchivo" runat="server" />
    <asp:RequiredFieldValidator ID="rfvArchivo" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="ddlPaymentType" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentType %>" /> <asp:DropDownList ID="ddlPaymentType" runat="server" />
    <asp:CompareValidator ID="cvPaymentType" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="ddlPaymentType" Operator="DataTypeCheck" Type="String" />
    <asp:Button ID="btnSubirArchivo" Text="<%$ Resources:SupplyTrack, UploadFile %>" runat="server" OnClick="btnSubirArchivo_Click" />
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <div id="lblMensajes" runat="server"></div>
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</asp:Content>
