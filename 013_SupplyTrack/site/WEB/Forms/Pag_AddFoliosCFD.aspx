<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddFoliosCFD" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- Pag_AddFoliosCFD (module 12): the CFD folio ranges the SAT approved for a supplier, added and listed. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdateTexts" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <table><tr id="trSupplier" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="searchSupplier" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:Label ID="lblinicialFolio" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialFolio %>" /> <asp:TextBox ID="txtInicialFolio" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtInicialFolio" Text="*" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtInicialFolio" ValidationExpression="\d+" Text="*" />
    <asp:Label ID="lblFinalFolio" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalFolio %>" /> <asp:TextBox ID="txtFinalFolio" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtFinalFolio" Text="*" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtFinalFolio" ValidationExpression="\d+" Text="*" />
    <asp:Label ID="lblSerie" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Series %>" /> <asp:TextBox ID="txtSerie" runat="server" />
    <asp:Label ID="lblApDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ApprovalDate %>" /> <asp:TextBox ID="txtApprov" runat="server" />
    <ajax:MaskedEditExtender ID="mskTxtApprov" runat="server" TargetControlID="txtApprov" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calendarDate" runat="server" DatePickerMode="true" TextBoxId="txtApprov" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtApprov" Text="*" />
    <ajax:MaskedEditValidator ID="mevtxtApprov" runat="server" ControlExtender="mskTxtApprov" ControlToValidate="txtApprov" Text="*" />
    <asp:CompareValidator ID="cmptxtApprov" runat="server" ControlToValidate="txtApprov" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:Label ID="lblApYear" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ApprovalYear %>" /> <asp:TextBox ID="txtAppYear" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtAppYear" Text="*" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtAppYear" ValidationExpression="\d+" Text="*" />
    <asp:Label ID="lblAppNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ApprovalNumber %>" /> <asp:TextBox ID="txtAppNumber" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtAppNumber" Text="*" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtAppNumber" ValidationExpression="\d+" Text="*" />
    <asp:Label ID="lblFormatDate" runat="server" />
    <asp:Label ID="lblVigencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Validity %>" /> <asp:TextBox ID="txtValidity" runat="server" />
    <ajax:MaskedEditExtender ID="mskTxtValidity" runat="server" TargetControlID="txtValidity" Mask="99/99/9999" MaskType="Date" />
    <dramcale:Calendar ID="calendar1" runat="server" DatePickerMode="true" TextBoxId="txtValidity" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtValidity" Text="*" />
    <ajax:MaskedEditValidator ID="mevtxtValidity" runat="server" ControlExtender="mskTxtValidity" ControlToValidate="txtValidity" Text="*" />
    <asp:CompareValidator ID="cmptxtValidity" runat="server" ControlToValidate="txtValidity" Operator="DataTypeCheck" Type="Date" Text="*" />
    <asp:Label ID="lblFormatDate0" runat="server" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:UpdatePanel ID="updateGrid" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdFolios" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdFolios_PageIndexChanging" OnRowUpdating="grd_RowUpdating">
        <Columns>
            <asp:BoundField DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Series %>"><ItemTemplate><asp:Label ID="lblSerie" runat="server" Text='<%# Eval("Serie") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InitialFolio %>"><ItemTemplate><asp:Label ID="lblInitialFolio" runat="server" Text='<%# Eval("InitialFolio") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, FinalFolio %>"><ItemTemplate><asp:Label ID="lblFinalFolio" runat="server" Text='<%# Eval("FinalFolio") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ApprovalDate %>"><ItemTemplate><asp:Label ID="lblApprovalDate" runat="server" Text='<%# Eval("ApprovalDate", "{0:d}") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ApprovalYear %>"><ItemTemplate><asp:Label ID="lblApprovalYear" runat="server" Text='<%# Eval("ApprovalYear") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ApprovalNumber %>"><ItemTemplate><asp:Label ID="lblApprovalNumber" runat="server" Text='<%# Eval("ApprovalNumber") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Validity %>"><ItemTemplate><asp:Label ID="lblVigencia" runat="server" Text='<%# Eval("Vigencia", "{0:d}") %>' /></ItemTemplate></asp:TemplateField>
            <asp:ButtonField CommandName="Update" Text="..." />
        </Columns>
    </asp:GridView>
</asp:Content>
