<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.IdentificadoresXPedimento" %>
<%-- IdentificadoresXPedimento (module 03). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="Form1" runat="server">
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <asp:Button ID="btnClear" runat="server" OnClick="btnClear_Click" />
    <input type="button" id="btnClose" runat="server" />
    <div id="divItemControls" runat="server"></div>
    <asp:Label ID="lblItemTitle" runat="server" />
    <asp:LinkButton ID="lnkSelectAll" runat="server" />
    <asp:HiddenField ID="hdnChkUnchk" runat="server" />
    <asp:HiddenField ID="hdnCulture" runat="server" />
    <asp:CheckBoxList ID="chlItems" runat="server" />
    <asp:Label ID="lblIdentifierCode" runat="server" />
    <asp:DropDownList ID="ddlIdentifierCode" runat="server" />
    <asp:CompareValidator ID="cvIdentifierCode" runat="server" ControlToValidate="ddlIdentifierCode" Operator="DataTypeCheck" Type="String" />
    <asp:Label ID="lblIdentifierDescription" runat="server" />
    <asp:Label ID="lblIdentifierDescriptionStr" runat="server" />
    <asp:Label ID="lblComplemento1" runat="server" />
    <asp:TextBox ID="txtComplemento1" runat="server" />
    <asp:Label ID="lblComplemento2" runat="server" />
    <asp:TextBox ID="txtComplemento2" runat="server" />
    <asp:Label ID="lblComplemento3" runat="server" />
    <asp:TextBox ID="txtComplemento3" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Label ID="lblMsg" runat="server" />
    <asp:GridView ID="grdIdentificadores" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdIdentificadores_PageIndexChanging" OnRowEditing="grdIdentificadores_RowEditing" OnRowUpdating="grdIdentificadores_RowUpdating" OnRowCancelingEdit="grdIdentificadores_RowCancelingEdit" OnRowDataBound="grdIdentificadores_RowDataBound" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
    <asp:Label ID="lblModifiedWarning" runat="server" />
</form>
</body>
</html>
