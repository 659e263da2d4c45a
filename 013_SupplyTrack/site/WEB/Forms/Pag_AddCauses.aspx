<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddCauses" %>
<%-- Pag_AddCauses (module 18): the exception causes: name, description in a language, evaluation criterion and active;
     Apply saves the cause (new, or the one picked in the results), Search lists the causes like the typed fields. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <div id="lblTitle" runat="server"></div>
    <asp:Button ID="btnNew" runat="server" Text="<%$ Resources:SupplyTrack, New %>" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" runat="server" Text="<%$ Resources:SupplyTrack, ClearFields %>" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:HiddenField ID="hfIdCausa" runat="server" />
    <asp:HiddenField ID="hfIdCriteria" runat="server" />
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /></td><td><asp:TextBox ID="txtName" runat="server" MaxLength="200" />
            <asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" Text="*" ValidationGroup="Apply" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /></td><td><asp:TextBox ID="txtDescription" runat="server" MaxLength="500" />
            <asp:RequiredFieldValidator ID="rfvDescription" runat="server" ControlToValidate="txtDescription" Text="*" ValidationGroup="Apply" /></td></tr>
        <tr><td></td><td><asp:UpdatePanel ID="upEvaluationCriteria" runat="server"><ContentTemplate>
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EvaluationCriteria %>" /> <asp:DropDownList ID="ddlEvaluationCriteria" runat="server" />
        </ContentTemplate></asp:UpdatePanel></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Language %>" /></td><td><asp:DropDownList ID="ddlLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlLanguage_Change"><asp:ListItem Value="es-MX" Text="<%$ Resources:SupplyTrack, Spanish %>" /><asp:ListItem Value="en-US" Text="<%$ Resources:SupplyTrack, English %>" /></asp:DropDownList></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /></td><td><asp:CheckBox ID="cbActive" runat="server" Checked="true" /></td></tr>
    </table>
    <asp:Button ID="btnApply" runat="server" Text="<%$ Resources:SupplyTrack, Apply %>" OnClick="btnApply_Click" ValidationGroup="Apply" />
    <asp:Button ID="btnSearch" runat="server" Text="<%$ Resources:SupplyTrack, Search %>" OnClick="btnSearch_Click" CausesValidation="false" />
    <table><tr id="trCausesResults" runat="server" visible="false"><td>
        <asp:GridView ID="grdCausesResult" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="grdCausesResult_PageIndexChanging" OnSelectedIndexChanged="grdCausesResult_SelectedIndexChanged" OnRowDataBound="grdCausesResult_RowDataBound">
            <Columns>
                <asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ID %>"><ItemTemplate><asp:Label ID="lblIdCausa" runat="server" Text='<%# Eval("IdCausa") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Name %>"><ItemTemplate><asp:Label ID="lblName" runat="server" Text='<%# Eval("Name") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><asp:Label ID="lblDescription" runat="server" Text='<%# Eval("Description") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, EvaluationCriteria %>"><ItemTemplate><asp:Label ID="lblIdEvaluationCriteria" runat="server" Text='<%# Eval("IdCriterioEvaluacion") %>' style="display:none" /><%# ddlEvaluationCriteria.Items.FindByValue(Eval("IdCriterioEvaluacion").ToString()) == null ? Eval("IdCriterioEvaluacion") : ddlEvaluationCriteria.Items.FindByValue(Eval("IdCriterioEvaluacion").ToString()).Text %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Language %>"><ItemTemplate><asp:Label ID="lblLanguage" runat="server" Text='<%# ddlLanguage.Items.FindByValue((string)Eval("CultureCausa")).Text %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbCauseActive" runat="server" Enabled="false" /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </td></tr></table>
</asp:Content>
