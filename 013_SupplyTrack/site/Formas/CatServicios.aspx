<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.CatServicios" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%-- CatServicios (module 21). --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:PageLayout ID="pageContent" runat="server" />
    <table><tr><td id="tdCeldaIzq" runat="server"></td></tr></table>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hiddenIdServicio" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNuevo_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:Button ID="btnCerrar" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" Visible="false" OnClientClick="window.close(); return false;" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ServiceNumber %>" /> <asp:TextBox ID="txtNumeroServicio" runat="server" />
    <asp:RequiredFieldValidator ID="reqNumeroServicio" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtNumeroServicio" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Language %>" /> <asp:DropDownList ID="cmbLenguaje" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:RequiredFieldValidator ID="rfvName" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DescriptionSpanish %>" /> <asp:TextBox ID="txtDescripcionEs" runat="server" />
    <asp:RequiredFieldValidator ID="reqDescripcion" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtDescripcionEs" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Annex %>" /> <asp:DropDownList ID="cmbAnexo" runat="server" />
    <asp:CompareValidator ID="compAnexo" ErrorMessage="<%$ Resources:SupplyTrack, InvalidValue %>" runat="server" ControlToValidate="cmbAnexo" Operator="DataTypeCheck" Type="String" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Classification %>" /> <asp:DropDownList ID="cmbClasificacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeTransport %>" /> <asp:DropDownList ID="cmbTipoTransporte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentsToReconcile %>" /> <asp:CheckBoxList ID="chkDocConciliar" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActivo" runat="server" />
    <asp:Button ID="btnAplicar" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Label ID="lblMensajes" runat="server" />
    <table id="tblEncabezado" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdServicios" runat="server" OnItemCreated="grdServicios_ItemCreated" OnSelectedIndexChanged="grdServicios_SelectedIndexChanged" OnItemDataBound="grdServicios_ItemDataBound" OnPageIndexChanged="grdServicios_PageIndexChanged" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateColumn><ItemTemplate><asp:LinkButton runat="server" CommandName="Select" CausesValidation="false" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdCatalog" />
            <asp:BoundColumn DataField="ServiceNumber" HeaderText="<%$ Resources:SupplyTrack, ServiceNumber %>" />
            <asp:BoundColumn DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
            <asp:BoundColumn DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:TemplateColumn><ItemTemplate><%# cmbAnexo.Items.FindByValue(Eval("IdAnnex").ToString()) == null ? "" : cmbAnexo.Items.FindByValue(Eval("IdAnnex").ToString()).Text %></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn Visible="false" DataField="IdAnnex" />
            <asp:BoundColumn DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
            <asp:BoundColumn Visible="false" DataField="Classification" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Classification %>"><ItemTemplate><%# cmbClasificacion.Items.FindByValue(Eval("Classification").ToString()) == null ? "" : cmbClasificacion.Items.FindByValue(Eval("Classification").ToString()).Text %></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:ValidationSummary ID="valCatalogos" runat="server" />
    <asp:CustomValidator ID="custError" runat="server" />
    <table><tr><td id="tdCeldaDer" runat="server"></td></tr></table>
</form>
</body>
</html>
