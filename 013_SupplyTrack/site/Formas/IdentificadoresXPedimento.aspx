<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.IdentificadoresXPedimento" %>
<%-- IdentificadoresXPedimento (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <div id="divItemControls" runat="server"></div>
    <asp:Label ID="lblItemTitle" runat="server" />
    <asp:LinkButton ID="lnkSelectAll" Text="<%$ Resources:SupplyTrack, SelectAll %>" runat="server" OnClientClick="return selectAllItems();" />
    <asp:HiddenField ID="hdnChkUnchk" runat="server" Value="unCheck" />
    <script type="text/javascript">
    // the items all checked, or all unchecked when they are; hdnChkUnchk keeps which, and the postback shows the link's
    // caption for it, as the page's code reads it
    function selectAllItems() {
        var state = document.querySelector('[id$="hdnChkUnchk"]'), check = state.value == 'unCheck';
        var boxes = document.querySelectorAll('[id*="chlItems"] input[type=checkbox]');
        for (var i = 0; i < boxes.length; i++) boxes[i].checked = check;
        state.value = check ? 'check' : 'unCheck';
        return true;
    }
    </script>
    <asp:HiddenField ID="hdnCulture" runat="server" />
    <asp:CheckBoxList ID="chlItems" runat="server" DataTextField="Descripcion" DataValueField="IdPartida" />
    <asp:Label ID="lblIdentifierCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClaveIdentificador %>" /> <asp:DropDownList ID="ddlIdentifierCode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlIdentificador_SelectedIndexChanged" DataTextField="Identificador" DataValueField="IdIdentificador" />
    <asp:CompareValidator ID="cvIdentifierCode" runat="server" ControlToValidate="ddlIdentifierCode" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblIdentifierDescription" runat="server" />
    <asp:Label ID="lblIdentifierDescriptionStr" runat="server" />
    <asp:Label ID="lblComplemento1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Complement1 %>" /> <asp:TextBox ID="txtComplemento1" runat="server" />
    <asp:Label ID="lblComplemento2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Complement2 %>" /> <asp:TextBox ID="txtComplemento2" runat="server" />
    <asp:Label ID="lblComplemento3" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, complement3 %>" /> <asp:TextBox ID="txtComplemento3" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Label ID="lblMsg" runat="server" />
    <asp:GridView ID="grdIdentificadores" runat="server" AutoGenerateColumns="false" DataKeyNames="IdIdentificadoresXPedimento" OnPageIndexChanging="grdIdentificadores_PageIndexChanging" OnRowEditing="grdIdentificadores_RowEditing" OnRowUpdating="grdIdentificadores_RowUpdating" OnRowCancelingEdit="grdIdentificadores_RowCancelingEdit" OnRowDataBound="grdIdentificadores_RowDataBound">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Item %>">
          <ItemTemplate><%# Eval("Partida") %></ItemTemplate>
          <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Item %>" /> <asp:DropDownList ID="ddlItemLevel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPartida_SelectedIndexChanged" DataSource='<%# lstPartidasXPedimentos() %>' DataTextField="Value" DataValueField="ID" /></EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Fraction %>">
          <ItemTemplate><asp:HyperLink ID="Fraccion" runat="server" Text='<%# Eval("Fraccion") %>' /></ItemTemplate>
          <EditItemTemplate><asp:Label ID="lblHTSCode" runat="server" Text='<%# Eval("Fraccion") %>' /></EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Identifier %>">
          <ItemTemplate><%# Eval("Identificador") %></ItemTemplate>
          <EditItemTemplate><asp:DropDownList ID="ddlIdentificador" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlIdentificadorGrd_SelectedIndexChanged" DataSource='<%# lstIdentificadores() %>' DataTextField="Identificador" DataValueField="IdIdentificador" /></EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>">
          <ItemTemplate><asp:Label ID="lblDescripcion" runat="server" Text='<%# Eval("Descripcion") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Complement1 %>">
          <ItemTemplate><%# Eval("Complemento1") %></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtComplemento1" runat="server" Text='<%# Bind("Complemento1") %>' /></EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Complement2 %>">
          <ItemTemplate><%# Eval("Complemento2") %></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtComplemento2" runat="server" Text='<%# Bind("Complemento2") %>' /></EditItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, complement3 %>">
          <ItemTemplate><%# Eval("Complemento3") %></ItemTemplate>
          <EditItemTemplate><asp:TextBox ID="txtComplemento3" runat="server" Text='<%# Bind("Complemento3") %>' /></EditItemTemplate>
        </asp:TemplateField>
        <asp:CommandField ShowEditButton="true" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        <asp:TemplateField>
          <ItemTemplate><asp:CheckBox ID="chkIdentifier" runat="server" /></ItemTemplate>
        </asp:TemplateField>
      </Columns>
    </asp:GridView>
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <asp:Label ID="lblModifiedWarning" runat="server" />
</form>
</body>
</html>
