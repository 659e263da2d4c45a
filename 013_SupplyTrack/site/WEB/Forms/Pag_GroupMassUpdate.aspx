<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_GroupMassUpdate" %>
<%-- Pag_GroupMassUpdate (module 24): a material group's tariff configuration (country, HTS code, types of material,
     unit) applied to the group and its materials, each change kept in the group's history; the group's materials. --%>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Label ID="lblGroup" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Group %>" /> <asp:DropDownList ID="ddlGroup" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Group_OnSelectedIndexChanged" />
    <asp:CompareValidator ID="comGroup" runat="server" ControlToValidate="ddlGroup" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:HiddenField ID="hdnIdGroup" runat="server" />
    <asp:Label ID="lblCountry" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Country %>" /> <asp:DropDownList ID="ddlCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountry_SelectedIndexChanged" />
    <asp:CompareValidator ID="CompareValidatorCountry" runat="server" ControlToValidate="ddlCountry" Operator="NotEqual" ValueToCompare="-1" Text="*" />
    <asp:Label ID="lblTypeOfMaterialML" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialTypeML %>" /> <asp:DropDownList ID="ddlTypeOfMaterialML" runat="server" />
    <asp:Label ID="lblHTSCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HTSCode %>" /> <asp:TextBox ID="txtHTSCode" runat="server" />
    <asp:Label ID="lblHTSCodeValue" runat="server" />
    <a id="lnkFraccion" runat="server"></a>
    <input type="button" id="btnTarifa" value="<%$ Resources:SupplyTrack, Rate %>" runat="server" onserverclick="btnTarifa_ServerClick" CausesValidation="false" />
    <a id="lnkSummaryHTS" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HTSSummary %>" /></a>
    <script type="text/javascript">function OpenPopHTSSummary(id) { window.open('Pop_HTSSummary.aspx?IdGroup=' + id, 'HTSSummary', 'width=800,height=600,scrollbars=yes,resizable=yes'); }</script>
    <asp:Label ID="lblTypeOfMaterial" runat="server" />
    <asp:DropDownList ID="ddlTypeOfMaterial" runat="server" />
    <asp:Label ID="lblUSMaterialType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, USMaterialType %>" /> <asp:DropDownList ID="ddlUSMaterialType" runat="server" />
    <asp:Label ID="lblUMT" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TUM %>" /> <asp:DropDownList ID="ddlTUM" runat="server" />
    <asp:Label ID="lblHTSDescription" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HTSDescription %>" /> <asp:TextBox ID="txtHTSDescription" runat="server" />
    <asp:GridView ID="grdRelatedParts" runat="server" AutoGenerateColumns="false" DataKeyNames="IdParte" AllowPaging="true"
        OnRowDeleting="grdRelatedParts_RowDeleting" OnPageIndexChanging="grdRelatedParts_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>">
                <ItemTemplate><%# Eval("NumeroParteCompania") %></ItemTemplate>
                <FooterTemplate>
                    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialNumber %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoMaterialNumber" runat="server" WebServiceType="Part" />
                    <asp:Button ID="btnAddMaterial" Text="<%$ Resources:SupplyTrack, AddMaterial %>" runat="server" OnClick="btnAddMaterial_Click" CausesValidation="false" />
                </FooterTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblMessages" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <asp:Button ID="btnPermissions" Text="<%$ Resources:SupplyTrack, Permissions %>" runat="server" CausesValidation="false" OnClientClick="stOpenWindow('Pop_PermisosXMaterial.aspx?IdGroup=' + stControl('ddlGroup').value); return false;" />
    <asp:Button ID="btnIdentifiers" Text="<%$ Resources:SupplyTrack, Identifiers %>" runat="server" CausesValidation="false" OnClientClick="stOpenWindow('Pop_IdentificadoresXMaterial.aspx?IdGroup=' + stControl('ddlGroup').value); return false;" />
    <dramwind:Dialog ID="dlgUpdateMaterials" runat="server">
        <asp:Button ID="btnCancelUpdateMaterials" Text="<%$ Resources:SupplyTrack, CancelUpdateMaterials %>" runat="server" OnClick="btnCancelUpdateMaterials_OnClick" CausesValidation="false" />
        <asp:Button ID="btnAcceptUpdateMaterials" Text="<%$ Resources:SupplyTrack, AcceptUpdateMaterials %>" runat="server" OnClick="btnAcceptUpdateMaterials_OnClick" CausesValidation="false" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgUpdateInvoices" runat="server">
        <asp:Button ID="btnCancelUpdateInvoices" Text="<%$ Resources:SupplyTrack, CancelUpdateInvoices %>" runat="server" OnClick="btnCancelUpdateInvoices_OnClick" CausesValidation="false" />
        <asp:Button ID="btnAcceptUpdateInvoices" Text="<%$ Resources:SupplyTrack, AcceptUpdateInvoices %>" runat="server" OnClick="btnAcceptUpdateInvoices_OnClick" CausesValidation="false" />
    </dramwind:Dialog>
</asp:Content>
