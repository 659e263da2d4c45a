<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddCompaniesCorporate" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_AddCompaniesCorporate (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="Panel1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="HFIdCorporate" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnNewSearch" Text="<%$ Resources:SupplyTrack, NewSearch %>" runat="server" OnClick="btnNewSearch_Click" CausesValidation="false" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" CausesValidation="false" />
    <asp:Label ID="lblCorporateNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CorporateNumber %>" /> <asp:TextBox ID="txtCorporateNumber" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredCorporateNumber" runat="server" ControlToValidate="txtCorporateNumber" Text="*" />
    <asp:Label ID="lblCorporateName" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CorporateName %>" /> <asp:TextBox ID="txtCorporateName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredCorporateName" runat="server" ControlToValidate="txtCorporateName" Text="*" />
    <asp:Label ID="lblActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" />
    <asp:Label ID="lblCompanies" runat="server" />
    <asp:Button ID="btnCompanies" Text="<%$ Resources:SupplyTrack, Companies %>" runat="server" OnClick="btnCompanies_Click" />
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <dramwind:Dialog ID="dlgCompanies" runat="server">
    <asp:Label ID="lblNumberNameCompany" runat="server" />
    <asp:TextBox ID="txtNumberNameCompany" runat="server" />
    <input type="hidden" id="hdnIdNumberNameCompany" runat="server" />
    <script type="text/javascript">
    $('#<%= txtNumberNameCompany.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSNNCompanyAutocomplete %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
            });
        },
        select: function (event, ui) { $('#<%= hdnIdNumberNameCompany.ClientID %>').val(ui.item.id); }
    });
    </script>
    <asp:RequiredFieldValidator ID="RequiredNumberNameCompany" runat="server" ControlToValidate="txtNumberNameCompany" Text="*" ValidationGroup="Companies" />
    <asp:Button ID="btnAdd" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAdd_Click" ValidationGroup="Companies" />
    <asp:Label ID="lblError" runat="server" />
    <table><tr id="Tr1" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdCompanies" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDeleting="gridDelete" OnPageIndexChanging="OnPageIndexChanging">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:HiddenField ID="HFIdCorpCompany" runat="server" Value='<%# Eval("ID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Value" HeaderText="<%$ Resources:SupplyTrack, Value %>" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
        </Columns>
    </asp:GridView>
    </dramwind:Dialog>
</asp:Content>
