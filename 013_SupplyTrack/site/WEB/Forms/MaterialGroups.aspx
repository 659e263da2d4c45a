<%@ Page Language="C#" AutoEventWireup="false" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.MaterialGroups" %>
<%-- MaterialGroups (module 07): the company's material groups of parts or models, with their Spanish and English
     descriptions; Apply keeps one, Search lists them, a row opens it. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_OnClick" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnclearFields_OnClick" CausesValidation="false" />
    <asp:UpdatePanel ID="udpResults" runat="server"><ContentTemplate>
        <asp:Label ID="lblName" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtName" runat="server" />
        <asp:RequiredFieldValidator ID="reqTxtName" runat="server" ControlToValidate="txtName" Text="*" />
        <asp:Label ID="lblDescriptionES" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionES %>" /> <asp:TextBox ID="txtDescriptionES" runat="server" />
        <asp:RequiredFieldValidator ID="reqTxtDescriptionES" runat="server" ControlToValidate="txtDescriptionES" Text="*" />
        <asp:Label ID="lblDescriptionEN" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescriptionEN" runat="server" />
        <asp:RequiredFieldValidator ID="reqTxtDescriptionEN" runat="server" ControlToValidate="txtDescriptionEN" Text="*" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SameAsEnglish %>" /> <asp:CheckBox ID="chkSameAsEnglish" runat="server" AutoPostBack="true" OnCheckedChanged="chkSameAsEnglish_CheckedChanged" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SameAsSpanish %>" /> <asp:CheckBox ID="chkSameAsSpanish" runat="server" AutoPostBack="true" OnCheckedChanged="chkSameAsSpanish_CheckedChanged" />
        <asp:Label ID="lblActive" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialType %>" /> <asp:RadioButtonList ID="rdbMaterialType" runat="server">
            <asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Part %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Model %>" />
        </asp:RadioButtonList>
        <asp:HiddenField ID="hdnIdMaterial" runat="server" Value="-1" />
        <asp:HiddenField ID="hdnName" runat="server" />
        <asp:HiddenField ID="hdnDescES" runat="server" />
        <asp:HiddenField ID="hdnDescEN" runat="server" />
        <asp:HiddenField ID="hdnActive" runat="server" />
        <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
        <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_OnClick" CausesValidation="false" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate>
        <asp:Label ID="lblMensajes" runat="server" />
        <asp:DataGrid ID="grdResults" runat="server" AutoGenerateColumns="false" AllowPaging="true">
            <Columns>
                <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Select %>" /></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn Visible="false" DataField="IdMaterial" />
                <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
                <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            </Columns>
        </asp:DataGrid>
    </ContentTemplate></asp:UpdatePanel>
<script type="text/javascript">
function changeSizeFooter(columns) {
    var grid = stControl('grdResults'), footer = grid && grid.rows[grid.rows.length - 1];
    if (footer && footer.cells.length == 1) footer.cells[0].colSpan = columns;
}
</script>
</asp:Content>
