<%@ Page Language="C#" AutoEventWireup="true" Inherits="MiroTix.Forms.ConsultaPorParteFacturasAffidavit" %>
<%-- ConsultaPorParteFacturasAffidavit (module 23, ?IdExportador=..&Vigencia=..&IdAffidavit=..&Parte=..&Factura=.. from
     AffidavitOrigen): the supplier's parts an affidavit can take, each with its descriptions, origin HTS, main country
     of origin and other countries with their percentages; the ones checked are added to the affidavit. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Table ID="Table1" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" onclick="window.close();" />
    <asp:DataGrid ID="grdParte" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn DataField="IdParte" Visible="false" />
            <asp:BoundColumn DataField="IdFraccion" Visible="false" />
            <asp:BoundColumn DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
            <asp:BoundColumn DataField="NumeroParteProveedor" HeaderText="<%$ Resources:SupplyTrack, SupplierPartNumber %>" />
            <asp:TemplateColumn><ItemTemplate>
                <asp:TextBox ID="txtDescParte" runat="server" />
                <asp:RequiredFieldValidator ID="reqTxtDescParte" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtDescParte" Enabled="false" />
                <asp:TextBox ID="txtDescParteIngles" runat="server" />
                <asp:RequiredFieldValidator ID="reqTxtDescParteIngles" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtDescParteIngles" Enabled="false" />
            </ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Fraccion" HeaderText="<%$ Resources:SupplyTrack, Fraction %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Fraction %>"><ItemTemplate>
                <asp:TextBox ID="txtHtsOrigin" runat="server" Text='<%# Eval("Fraccion") %>' />
                <asp:RequiredFieldValidator ID="reqHtsOrigin" ErrorMessage="<%$ Resources:SupplyTrack, RequiredField %>" runat="server" ControlToValidate="txtHtsOrigin" Enabled="false" />
            </ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate>
                <asp:DropDownList ID="cboPaisOrigen" runat="server" DataSource='<%# getLstPaises() %>' DataTextField='<%# Session["culture"].ToString().StartsWith("en") ? "Name" : "Nombre" %>' DataValueField="IdCatalogo" />
                <asp:TextBox ID="txtAssignedPercentagePC" runat="server" Text="100" />
            </ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, Name %>"><ItemTemplate>
                <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OtherCountries %>" /> <asp:DropDownList ID="cboOtrosPaises" runat="server" DataSource='<%# getLstPaises() %>' DataTextField='<%# Session["culture"].ToString().StartsWith("en") ? "Name" : "Nombre" %>' DataValueField="IdCatalogo" />
                <asp:Button ID="btnAddOtherCountry" runat="server" Text="+" OnCommand="btnAddOtherCountry_OnCommand" />
                <asp:GridView ID="grdDynamicCheckBoxList" runat="server" AutoGenerateColumns="false" ShowHeader="false">
                    <Columns>
                        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Country %>"><ItemTemplate>
                            <asp:CheckBox ID="chkSelectedCountry" runat="server" Checked="true" Text='<%# Eval(Session["culture"].ToString().StartsWith("en") ? "Name" : "Nombre") %>' />
                            <asp:HiddenField ID="hdnIdCountry" runat="server" Value='<%# Eval("IdCatalogo") %>' />
                            <asp:TextBox ID="txtAssignedPercentageOC" runat="server" />
                        </ItemTemplate></asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Add %>" /> <asp:CheckBox ID="chkAgregar" runat="server" /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnAgregar" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="btnAgregar_Click" />
</form>
</body>
</html>
