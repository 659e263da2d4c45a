<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SubMaquilaReport" %>
<%-- Pag_SubMaquilaReport (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <%-- Clear empties the boxes on the page, the hidden ids back to -1 and the storehouse to (---), which Apply parses (the
         server's Clear left them empty and the storehouse list bare: Apply then failed on int.Parse("")) --%>
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" CausesValidation="false" OnClientClick="stControl('txtSupplier').value = stControl('txtPart').value = ''; stControl('hdnIdInsuranceSupplier').value = stControl('hdnPartId').value = '-1'; stControl('ddlStoreHouse').selectedIndex = 0; return false;" />
    <asp:UpdatePanel ID="udpControls" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:TextBox ID="txtSupplier" runat="server" />
    <asp:Button ID="btnValidateSupplier" Text="<%$ Resources:SupplyTrack, ValidateSupplier %>" runat="server" OnClick="btnValidateSupplier_Click" CausesValidation="false" />
    <%-- The supplier search hands the picked supplier's IdEntidad to btnValidateSupplier's postback, which the code reads
         (Page_Load and btnValidateSupplier_Click) --%>
    <script type="text/javascript">function OpenWindowSearchSupplier() { stOpenWindow('Pop_SearchEntity.aspx?controlClientId=<%= btnValidateSupplier.ClientID %>&Param=P', 700, 500); }</script>
    <input type="button" id="btnSearchSupplier" value="<%$ Resources:SupplyTrack, SearchSupplier %>" runat="server" onclick="OpenWindowSearchSupplier()" />
    <asp:RequiredFieldValidator ID="rfvSupplier" runat="server" Text="*" ControlToValidate="txtSupplier" />
    <asp:HiddenField ID="hdnIdInsuranceSupplier" runat="server" Value="-1" />
    <asp:Label ID="lblPart" runat="server" />
    <asp:TextBox ID="txtPart" runat="server" />
    <asp:Button ID="btnValidatePart" Text="<%$ Resources:SupplyTrack, ValidatePart %>" runat="server" OnClick="btnValidatePart_Click" CausesValidation="false" />
    <input type="button" id="btnSearchPart" value="<%$ Resources:SupplyTrack, SearchPart %>" runat="server" onclick="OpenWindowSearchPart()" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" Text="*" ControlToValidate="txtSupplier" />
    <asp:HiddenField ID="hdnPartId" runat="server" Value="-1" />
    <asp:Label ID="lblStoreHouse" runat="server" />
    <asp:DropDownList ID="ddlStoreHouse" runat="server" />
    <asp:CompareValidator ID="cvStoreHouse" runat="server" Text="*" ControlToValidate="ddlStoreHouse" Operator="DataTypeCheck" Type="String" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
</asp:Content>
