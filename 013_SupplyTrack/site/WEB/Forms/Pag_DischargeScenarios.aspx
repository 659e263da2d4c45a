<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_DischargeScenarios" %>
<%@ Register TagPrefix="suppcont" Namespace="SupplyTrack.Controls" Assembly="SupplyTrack" %>
<%-- Pag_DischargeScenarios (module 06): discharge scenarios of the company (new, search, rename, delete) and the
     claves de pedimento each one takes (added through cpbAddItem with the clave's id, deleted by the checked rows). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnGoNew" runat="server" Text="+" OnClick="btnGoNew_Click" CausesValidation="false" />
    <asp:Button ID="btnGoSearch" runat="server" Text="<%$ Resources:SupplyTrack, Search %>" OnClick="btnGoSearch_Click" CausesValidation="false" />
    <table>
        <tr><td><asp:Label ID="lblName" Text="<%$ Resources:SupplyTrack, ScenarioName %>" runat="server" /></td>
            <td><asp:TextBox ID="txtScenarioName" runat="server" />
                <asp:RequiredFieldValidator ID="rfvtxtScenarioName" runat="server" ControlToValidate="txtScenarioName" Enabled="false" Text="*" /></td></tr>
    </table>
    <asp:Button ID="btnApply" runat="server" Text="<%$ Resources:SupplyTrack, Apply %>" OnClick="btnApply_Click" Visible="false" />
    <asp:Button ID="btnSearch" runat="server" Text="<%$ Resources:SupplyTrack, Search %>" OnClick="btnSearch_Click" CausesValidation="false" />
    <table>
        <tr id="trViewScenario" runat="server" visible="false"><td>
            <table id="tblViewScenario" runat="server">
                <tr id="trGrdDischargeScenarios" runat="server"><td>
                    <asp:GridView ID="grdScenarios" runat="server" AutoGenerateColumns="false" DataKeyNames="IdScenario" OnSelectedIndexChanged="grdScenarios_SelectIndexChanged">
                        <Columns>
                            <asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" />
                            <asp:BoundField DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
                            <asp:TemplateField><ItemTemplate>
                                <asp:Button ID="btnScenarioDelete" runat="server" Text="X" OnClick="btnScenarioDelete_Click" CausesValidation="false" CommandArgument='<%# Eval("IdScenario") %>' />
                            </ItemTemplate></asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                </td></tr>
            </table>
            <suppcont:ScriptSection ID="ScriptSection1" runat="server" />
        </td></tr>
        <tr id="trViewScenarioItems" runat="server" visible="false"><td>
            <table id="tblViewScenarioItems" runat="server">
                <tr id="trGrdDischargeScenarioItems" runat="server"><td>
                    <asp:GridView ID="grdScenarioItems" runat="server" AutoGenerateColumns="false" DataKeyNames="IdScenarioItem">
                        <Columns>
                            <asp:BoundField Visible="false" DataField="IdScenarioItem" />
                            <asp:BoundField Visible="false" DataField="IdCode" />
                            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Code %>" DataField="CodeView" />
                            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="chkScenarioItemDelete" runat="server" /></ItemTemplate></asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                </td></tr>
                <tr id="trButtonsAddDelete" runat="server"><td>
                    <input type="button" id="btnAdd" runat="server" value="+" onclick="var c = prompt(''); if (c) __doPostBack(cpbAddItemId, c);" />
                    <suppcont:ScriptSection ID="ScriptSection2" runat="server" />
                    <asp:Button ID="btnDelete" runat="server" Text="X" OnClick="btnDelete_Click" CausesValidation="false" />
                    <suppcont:ScriptSection ID="ScriptSection3" runat="server" />
                </td></tr>
            </table>
        </td></tr>
    </table>
    <suppcont:CustomPostBack ID="cpbAddItem" runat="server" OnEvent="cpbAddItem_Event" />
    <script type="text/javascript">var cpbAddItemId = '<%= cpbAddItem.UniqueID %>';</script>
</asp:Content>
