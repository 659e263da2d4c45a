<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_DischargeForDestruction" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteInvoices" Src="~/WEB/UserControls/SupplyTrackAutoCompleteInvoices.ascx" %>
<%-- Pag_DischargeForDestruction (module 06): a destruction (folio and date) and the invoices of the materials destroyed
     (one added per row in edit mode), discharged against the pedimentos with the company's scenario (type D). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Label ID="lblTitleDischargeForDestruction" runat="server" />
    <asp:Button ID="btnPrint" runat="server" Text="P" OnClick="btnPrint_Click" CausesValidation="false" />
    <asp:Button ID="btnNew" runat="server" Text="+" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnSearch" runat="server" Text="<%$ Resources:SupplyTrack, Search %>" OnClick="btnSearch_Click" CausesValidation="false" />
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Folio %>" /></td><td><asp:TextBox ID="txtFolio" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtFolio" ValidationGroup="Header" Text="*" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /></td><td><asp:TextBox ID="txtDate" runat="server" />
            <dramcale:Calendar ID="calDate" runat="server" DatePickerMode="true" TextBoxId="txtDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <asp:RequiredFieldValidator ID="rfvDate" runat="server" ControlToValidate="txtDate" ValidationGroup="Header" Text="*" />
            <ajaxToolkit:MaskedEditExtender ID="meeDate" runat="server" TargetControlID="txtDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="vldDate" runat="server" ControlExtender="meeDate" ControlToValidate="txtDate" ValidationGroup="Header" Text="*" /></td></tr>
    </table>
    <asp:Button ID="btnApply" runat="server" Text="<%$ Resources:SupplyTrack, Apply %>" OnClick="btnApply_Click" ValidationGroup="Header" />
    <asp:CustomValidator ID="cusError" runat="server" Display="Dynamic" ValidationGroup="Header" />
    <asp:UpdatePanel ID="upMaterialsForDestruction" runat="server"><ContentTemplate>
    <asp:GridView ID="grdMaterialsForDestruction" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdMaterialsForDestruction_RowDataBound"
        OnRowUpdating="grdMaterialsForDestruction_RowUpdating" OnRowDeleting="grdMaterialsForDestruction_RowDeleting">
        <Columns>
            <asp:BoundField DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" ReadOnly="true" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Invoice %>">
                <ItemTemplate>
                    <asp:LinkButton ID="lkbInvoiceNumber" runat="server" Text='<%# Eval("NumeroFactura") %>' />
                    <asp:HiddenField ID="hdIdInvoice" runat="server" Value='<%# Eval("IdInvoice") %>' />
                    <asp:Label ID="lblIdDestructionDetail" runat="server" Text='<%# Eval("IdDestructionDetail") %>' Visible="false" />
                </ItemTemplate>
                <EditItemTemplate><uc:SupplyTrackAutoCompleteInvoices ID="autoInvoice" runat="server" WebServiceType="SaleInvoice" /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblFechaFactura" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblQuantity" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:Button ID="btnDeletePartModel" runat="server" CommandName="Delete" Text="X" CausesValidation="false" /></ItemTemplate>
                <EditItemTemplate><asp:Button ID="btnAddInvoice" runat="server" CommandName="Update" Text="+" CausesValidation="false" /></EditItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnDeleteMaterials" runat="server" Text="X" OnClick="btnDeleteMaterials_Click" CausesValidation="false" Visible="false" />
    <asp:Button ID="btnDischarge" runat="server" Text="<%$ Resources:SupplyTrack, Discharge %>" OnClick="btnDischarge_Click" CausesValidation="false" Visible="false" />
    <asp:UpdatePanel ID="upTitleResultDischarge" runat="server"><ContentTemplate>
        <asp:Label ID="lblDischargeResultTitle" runat="server" Visible="false" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="upResultDischarge" runat="server"><ContentTemplate>
        <asp:Repeater ID="RepeaterResultDischarge" runat="server" OnItemDataBound="RepeaterResultDischarge_ItemDataBound">
            <HeaderTemplate><table></HeaderTemplate>
            <ItemTemplate><tr><td><asp:Label ID="lblPedimentoNumber" runat="server" /></td><td><asp:Label ID="lblInvoiceNumber" runat="server" /></td>
                <td><asp:Label ID="lblInvoiceItem" runat="server" /></td><td><asp:Label ID="lblTotalQuantity" runat="server" /></td>
                <td><asp:Label ID="lblPartNumber" runat="server" /></td><td><asp:Label ID="lblMeasureUnit" runat="server" /></td>
                <td><asp:Label ID="lblRequiredQuantity" runat="server" /></td></tr></ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="upNotDischargeResultTitle" runat="server"><ContentTemplate>
        <asp:Label ID="lblNotDischargeResultTitle" runat="server" Visible="false" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="upResultNotDischarge" runat="server"><ContentTemplate>
        <asp:Repeater ID="RepeaterNotResultDischarge" runat="server" OnItemDataBound="RepeaterNotResultDischarge_ItemDataBound">
            <HeaderTemplate><table></HeaderTemplate>
            <ItemTemplate><tr><td><asp:Label ID="lblInvoiceNumber" runat="server" /></td><td><asp:Label ID="lblInvoiceItem" runat="server" /></td>
                <td><asp:Label ID="lblTotalQuantity" runat="server" /></td><td><asp:Label ID="lblPartNumber" runat="server" /></td>
                <td><asp:Label ID="lblMeasureUnit" runat="server" /></td><td><asp:Label ID="lblRequiredQuantity" runat="server" /></td>
                <td><asp:Label ID="lblReason" runat="server" /></td></tr></ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
    </ContentTemplate></asp:UpdatePanel>
    <div id="divMessages" runat="server"></div>
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
