<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_Annex24Export" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- Pag_Annex24Export (module 06): the Annex 24 files (pedimento, invoice, item, material and CTM headers and details,
     as CSV in one zip) of the company between two dates (dd/MM/yyyy). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClear" runat="server" Text="X" OnClick="ClearFilters" CausesValidation="false" />
    <table>
        <tr><td><asp:Label ID="lblStartDate" Text="<%$ Resources:SupplyTrack, StartDate %>" runat="server" /></td><td>
            <asp:TextBox ID="txtStartDate" runat="server" />
            <dramcale:Calendar ID="dteStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="mskStartDate" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="vldStartDate" runat="server" ControlExtender="mskStartDate" ControlToValidate="txtStartDate" Text="*" />
            <asp:RequiredFieldValidator ID="reqStartDate" runat="server" ControlToValidate="txtStartDate" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblEndDate" Text="<%$ Resources:SupplyTrack, EndDate %>" runat="server" /></td><td>
            <asp:TextBox ID="txtEndDate" runat="server" />
            <dramcale:Calendar ID="dteEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="mskEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="vldEndDate" runat="server" ControlExtender="mskEndDate" ControlToValidate="txtEndDate" Text="*" />
            <asp:RequiredFieldValidator ID="reqEndDate" runat="server" ControlToValidate="txtEndDate" Text="*" /></td></tr>
    </table>
    <asp:Label ID="lblFiles" runat="server" />
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AllNone %>" /> <asp:CheckBox ID="chkAllNone" runat="server" Checked="true" onclick="CheckAll(this);" /></td><td><asp:Label ID="lblAllNone" runat="server" AssociatedControlID="chkAllNone" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GaldaRioHeader %>" /> <asp:CheckBox ID="chkGALDARIOHeader" runat="server" Checked="true" /></td><td><asp:Label ID="lblGALDARIOHeader" runat="server" AssociatedControlID="chkGALDARIOHeader" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceHeader %>" /> <asp:CheckBox ID="chkInvoiceHeader" runat="server" Checked="true" /></td><td><asp:Label ID="lblInvoiceHeader" runat="server" AssociatedControlID="chkInvoiceHeader" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Items %>" /> <asp:CheckBox ID="chkPartidas" runat="server" Checked="true" /></td><td><asp:Label ID="lblPartidas" runat="server" AssociatedControlID="chkPartidas" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDetails %>" /> <asp:CheckBox ID="chkInvoiceDetails" runat="server" Checked="true" /></td><td><asp:Label ID="lblInvoiceDetails" runat="server" AssociatedControlID="chkInvoiceDetails" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ItemsDetail %>" /> <asp:CheckBox ID="chkPartidaDetail" runat="server" Checked="true" /></td><td><asp:Label ID="lblPartidaDetail" runat="server" AssociatedControlID="chkPartidaDetail" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Materials %>" /> <asp:CheckBox ID="chkMaterials" runat="server" Checked="true" /></td><td><asp:Label ID="lblMaterials" runat="server" AssociatedControlID="chkMaterials" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CTMHeader %>" /> <asp:CheckBox ID="chkCTMHeader" runat="server" Checked="true" /></td><td><asp:Label ID="lblCTMHeader" runat="server" AssociatedControlID="chkCTMHeader" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CTMDetail %>" /> <asp:CheckBox ID="chkCTMDetail" runat="server" Checked="true" /></td><td><asp:Label ID="lblCTMDetail" runat="server" AssociatedControlID="chkCTMDetail" /></td></tr>
    </table>
    <script type="text/javascript">
        function CheckAll(all) {
            var boxes = document.getElementsByTagName('input');
            for (var i = 0; i < boxes.length; i++) if (boxes[i].type == 'checkbox' && boxes[i] != all && boxes[i].id.indexOf('chk') >= 0) boxes[i].checked = all.checked;
        }
    </script>
    <asp:Button ID="btnGenerate" runat="server" Text="<%$ Resources:SupplyTrack, Generate %>" OnClick="btnGenerate_Click" />
    <asp:Label ID="lblMessage" runat="server" />
</asp:Content>
