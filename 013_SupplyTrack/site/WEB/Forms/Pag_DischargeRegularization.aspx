<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_DischargeRegularization" %>
<%-- Pag_DischargeRegularization (module 06): a manual discharge of a regularization: the regularization pedimento's
     items (grdRegItems, with what each already took: grdRegSubitems), the discharge results still to regularize
     (grdResItems), and the quantities the user takes of the checked ones for the chosen item (btnAplicar). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="upResult1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Label ID="lblRegForm" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customs %>" /> <asp:TextBox ID="txtRegCustoms" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Document %>" /> <asp:TextBox ID="txtRegDocument" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:TextBox ID="txtRegPatent" runat="server" />
    <asp:Label ID="lblIRegInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <asp:TextBox ID="txtRegInvoice" runat="server" />
    <asp:Label ID="lblRegCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:DropDownList ID="txtRegCode" runat="server" />
    <asp:Label ID="lblRegHTSCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HTSCode %>" /> <asp:TextBox ID="txtRegHTSCode" runat="server" />
    <asp:Label ID="lblRegPart" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <asp:TextBox ID="txtRegPart" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:GridView ID="grdRegItems" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="OnPageIndexChanging_grdRegItems">
        <Columns>
            <asp:BoundField DataField="Customs" HeaderText="<%$ Resources:SupplyTrack, Customs %>" /><asp:BoundField DataField="Patent" HeaderText="<%$ Resources:SupplyTrack, Patent %>" /><asp:BoundField DataField="Document" HeaderText="<%$ Resources:SupplyTrack, Document %>" />
            <asp:BoundField DataField="Code" HeaderText="<%$ Resources:SupplyTrack, Code %>" /><asp:BoundField DataField="Invoice" HeaderText="<%$ Resources:SupplyTrack, Invoice %>" /><asp:BoundField DataField="Part" HeaderText="<%$ Resources:SupplyTrack, Part %>" />
            <asp:BoundField DataField="HTSCode" HeaderText="<%$ Resources:SupplyTrack, HTSCode %>" /><asp:TemplateField /><asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PendingQuantity %>"><ItemTemplate><asp:Label ID="PendingQuantity" runat="server" Text='<%# Eval("PendingQuantity") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Details %>"><ItemTemplate><asp:RadioButton ID="rbtnSeleccionar" runat="server" GroupName="RegItem" />
                <asp:GridView ID="grdRegSubitems" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="RowDataBound" DataSource='<%# Eval("Details") %>'>
                    <Columns>
                        <asp:BoundField DataField="Invoice" HeaderText="<%$ Resources:SupplyTrack, Invoice %>" /><asp:BoundField DataField="Part" HeaderText="<%$ Resources:SupplyTrack, Part %>" /><asp:BoundField DataField="InputDocument" HeaderText="<%$ Resources:SupplyTrack, InputDocument %>" />
                        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TakenQuantity %>"><ItemTemplate><asp:Label ID="TakenQuantity" runat="server" Text='<%# Eval("TakenQuantity") %>' /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="ModifiedDate" HeaderText="<%$ Resources:SupplyTrack, ModifiedDate %>" />
                        <asp:TemplateField><ItemTemplate><asp:HiddenField ID="IdResultDischargeDetail" runat="server" Value='<%# Eval("IdResultDischargeDetail") %>' />
                            <asp:LinkButton ID="btnDelete" runat="server" Text="X" OnClick="btnDelete_Click" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:HiddenField ID="IdDetallePrepedimento" runat="server" Value='<%# Eval("IdDetallePrepedimento") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:UpdatePanel ID="upResult2" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tableDetails" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblMode" runat="server" />
    <asp:RadioButton ID="rdbResModeWaste" runat="server" GroupName="ResMode" />
    <asp:RadioButton ID="rdbResModeSales" runat="server" GroupName="ResMode" />
    <asp:RadioButton ID="rdbResModeProof" runat="server" GroupName="ResMode" />
    <asp:Label ID="lblResImportForm" runat="server" />
    <asp:TextBox ID="txtResImportCustoms" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Document %>" /> <asp:TextBox ID="txtResImportDocument" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:TextBox ID="txtResImportPatent" runat="server" />
    <asp:Label ID="lblResSalesInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SalesInvoice %>" /> <asp:TextBox ID="txtResSalesInvoice" runat="server" />
    <asp:Label ID="lblResImportCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:DropDownList ID="ddlResImportCode" runat="server" />
    <asp:Label ID="lblResExportForm" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customs %>" /> <asp:TextBox ID="txtResExportCustoms" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Document %>" /> <asp:TextBox ID="txtResExportDocument" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:TextBox ID="txtResExportPatent" runat="server" />
    <asp:Label ID="lblResPart" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <asp:TextBox ID="txtResPart" runat="server" />
    <asp:Label ID="lblResTransferProof" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransferProof %>" /> <asp:TextBox ID="txtResTransferProof" runat="server" />
    <asp:Button ID="btnResSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearchRecon_Click" />
    <asp:GridView ID="grdResItems" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="OnPageIndexChanging_grdResItems">
        <Columns>
            <asp:BoundField DataField="InputDocument" HeaderText="<%$ Resources:SupplyTrack, InputDocument %>" /><asp:BoundField HeaderText="<%$ Resources:SupplyTrack, OutputInvoice %>" DataField="OutputInvoice" /><asp:BoundField DataField="Part" HeaderText="<%$ Resources:SupplyTrack, Part %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, AvaiableQuantity %>"><ItemTemplate><asp:Label ID="AvailableQuantity" runat="server" Text='<%# Eval("AvailableQuantity") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="OutputDocument" HeaderText="<%$ Resources:SupplyTrack, OutputDocument %>" />
            <asp:TemplateField><ItemTemplate><asp:TextBox ID="txtCantidadSeleccionada" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Factor %>" /> <asp:TextBox ID="txtFactor" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Select %>" /> <asp:CheckBox ID="ckdSeleccionado" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:HiddenField ID="IdResultDischarge" runat="server" Value='<%# Eval("IdResultDischarge") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, InputCode %>" DataField="InputCode" />
            <asp:TemplateField><ItemTemplate><asp:HiddenField ID="AvailableRequired" runat="server" Value='<%# Eval("AvailableRequired") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:HiddenField ID="AvailableWaste" runat="server" Value='<%# Eval("AvailableWaste") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:HiddenField ID="AvailableScrap" runat="server" Value='<%# Eval("AvailableScrap") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" Visible="false" OnClick="btnAplicar_Click" />
<script type="text/javascript">
function SelectAndVisible() {
    var boxes = document.querySelectorAll('input[id$="ckdSeleccionado"]');
    for (var i = 0; i < boxes.length; i++) boxes[i].checked = true;
}
</script>
</asp:Content>
