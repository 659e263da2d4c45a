<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SATFielAdd" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_SATFielAdd (module 25): a SAT e.firma (FIEL: key, certificate and passwords) added to the companies that use it, or changed. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdfIdFIEL" runat="server" />
    <asp:HiddenField ID="hdfPassword" runat="server" />
    <asp:HiddenField ID="hdfPasswordCeic" runat="server" />
    <asp:HiddenField ID="hdfPasswordANAM" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="ButtonConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="ButtonConsultar_Click" CausesValidation="false" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNueva_Click" CausesValidation="false" />
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:TextBox ID="txtCode" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtCode" Text="*" />
    RFC <asp:TextBox ID="txtRFC" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtRFC" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtName" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CIECUser %>" /> <asp:TextBox ID="txtUserCeic" runat="server" />
    <asp:RequiredFieldValidator ID="rfvUserCeic" runat="server" ControlToValidate="txtUserCeic" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CIECPassword %>" /> <asp:TextBox ID="txtPasswordCiec" runat="server" TextMode="Password" />
    <asp:Label ID="lblPasswordCiec" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPasswordCiec" runat="server" ControlToValidate="txtPasswordCiec" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UserANAM %>" /> <asp:TextBox ID="txtUserANAM" runat="server" />
    <asp:RequiredFieldValidator ID="rfvUserANAM" runat="server" ControlToValidate="txtUserANAM" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PasswordANAM %>" /> <asp:TextBox ID="txtPasswordANAM" runat="server" TextMode="Password" />
    <asp:Label ID="lblPasswordANAM" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPasswordANAM" runat="server" ControlToValidate="txtPasswordANAM" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PrivateKeyFile %>" /> <asp:FileUpload ID="UploadPrimaryKey" runat="server" />
    <asp:RequiredFieldValidator ID="rfvUploadPrimaryKey" runat="server" ControlToValidate="UploadPrimaryKey" Text="*" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="UploadPrimaryKey" ValidationExpression=".*\.(key|KEY)$" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CertificateFile %>" /> <asp:FileUpload ID="UploadCertificado" runat="server" />
    <asp:RequiredFieldValidator ID="rfvUploadCertificado" runat="server" ControlToValidate="UploadCertificado" Text="*" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="UploadCertificado" ValidationExpression=".*\.(cer|CER)$" Text="*" />
    <asp:Label ID="lblKeyFile" runat="server" />
    <asp:Label ID="lblCertificateFile" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Password %>" /> <asp:TextBox ID="textPassword" runat="server" TextMode="Password" />
    <asp:Label ID="lblPassword" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SATWebServicePassword %>" /> <asp:TextBox ID="TextPasswordWebServiceSAT" runat="server" TextMode="Password" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutomotiveIndustry %>" /> <asp:CheckBox ID="chkAutomotiveIndustry" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportKind %>" /> <asp:DropDownList ID="ddlImportKind" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorImport" runat="server" ControlToValidate="ddlImportKind" InitialValue="-1" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExportKind %>" /> <asp:DropDownList ID="ddlExportKind" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidatorExport" runat="server" ControlToValidate="ddlExportKind" InitialValue="-1" Text="*" />
    <div id="AreaCompaniesXFiel" runat="server"></div>
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <script type="text/javascript">
    function pageLoad() {
        $('#<%= txtCompañia.ClientID %>').autocomplete({
            source: function (request, response) {
                $.ajax({ url: '<%= URLWSSearchCompanies %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                    data: JSON.stringify({ keyword: request.term }),
                    success: function (data) { response($.map(data.d, function (item) { return { label: item.NumeroEntidad + ' / ' + item.RazonSocial, value: item.NumeroEntidad + ' / ' + item.RazonSocial, id: item.IdEntidad }; })); }
                });
            },
            select: function (event, ui) { $('#<%= hdnIdCompany.ClientID %>').val(ui.item.id); }
        });
    }
    </script>
    <asp:UpdatePanel ID="upCompXFiel" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <input type="hidden" id="txtDesplegarCompXFiel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:TextBox ID="txtCompañia" runat="server" />
    <asp:HiddenField ID="hdnIdCompany" runat="server" />
    <asp:Button ID="btnAgregarComp" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAgregarComp_OnClick" CausesValidation="false" />
    <asp:GridView ID="gvCompanies" runat="server" AutoGenerateColumns="false" DataKeyNames="IdEntidad" AllowPaging="true" OnPageIndexChanging="gvCompanies_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="NumeroEntidad" HeaderText="<%$ Resources:SupplyTrack, EntityNumber %>" />
            <asp:BoundField DataField="RazonSocial" HeaderText="<%$ Resources:SupplyTrack, BusinessName %>" />
            <asp:BoundField DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chbDelComp" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnDelComp" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelComp_OnClick" CausesValidation="false" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" CausesValidation="false" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
