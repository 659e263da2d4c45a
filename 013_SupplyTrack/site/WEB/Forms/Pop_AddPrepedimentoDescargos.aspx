<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_AddPrepedimentoDescargos" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<%-- Pop_AddPrepedimentoDescargos (module 06): the original pedimentos a pedimento discharges (record 512, IdPrepedimento):
     New opens the footer row to type one (Add new stores it), a row is edited (Update stores it) or deleted. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="lbltle" runat="server"></div>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="NewDescargo" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:GridView ID="grdDescargos" runat="server" AutoGenerateColumns="false" DataKeyNames="IdPrepedimentoDescargo" AllowPaging="true" OnPageIndexChanging="grdDescargos_PageIndexChanging" OnRowEditing="grdDescargos_RowEditing" OnRowUpdating="grdDescargos_RowUpdating" OnRowCancelingEdit="grdDescargos_RowCancelingEdit" OnRowDeleting="grdDescargos_RowDeleting" OnRowCommand="grdDescargos_RowCommand">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PedimentoYear %>">
                <ItemTemplate><%# Eval("AnioPedimentoOriginal") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtAnioPedimento" runat="server" Text='<%# Eval("AnioPedimentoOriginal") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtAnioPedimentoN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>">
                <ItemTemplate><%# Eval("NumeroPedimentoOriginal") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtNumeroPedimento" runat="server" /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtNumeroPedimentoN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Patent %>">
                <ItemTemplate><%# Eval("NumeroPatenteOriginal") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtPatente" runat="server" /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtPatenteN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Aduana %>">
                <ItemTemplate><%# Eval("NumeroAduanaOriginal") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtAduana" runat="server" /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtAduanaN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Clave %>">
                <ItemTemplate><%# Eval("NombreClaveOriginal") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtClave" runat="server" /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtClaveN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OperationDate %>">
                <ItemTemplate><%# Eval("TextFechaOperacionOriginal") %></ItemTemplate>
                <EditItemTemplate><uc:DateTimePicker ID="dtpFechaOp" runat="server" /></EditItemTemplate>
                <FooterTemplate><uc:DateTimePicker ID="dtpFechaOpN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Fraction %>">
                <ItemTemplate><%# Eval("NumeroFraccionOriginal") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtHTSCode" runat="server" /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtHTSCodeN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UnitMeasure %>">
                <ItemTemplate><%# Eval("NombreUnidadMedidaOriginal") %></ItemTemplate>
                <EditItemTemplate><asp:DropDownList ID="ddlUM" runat="server" DataSource='<%# fillDdl() %>' DataTextField="Descripcion" DataValueField="Codigo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="(---)" /></asp:DropDownList></EditItemTemplate>
                <FooterTemplate><asp:DropDownList ID="ddlUMN" runat="server" DataSource='<%# fillDdl() %>' DataTextField="Descripcion" DataValueField="Codigo" AppendDataBoundItems="true"><asp:ListItem Value="-1" Text="(---)" /></asp:DropDownList></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>">
                <ItemTemplate><%# Eval("CantidadDescargada") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtCantidad" runat="server" /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtCantidadN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>">
                <ItemTemplate><%# Eval("Active") %></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="chkActivo" runat="server" /></EditItemTemplate>
                <FooterTemplate><asp:CheckBox ID="chkActivoN" runat="server" Checked="true" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:Button ID="btnEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" CausesValidation="false" /><asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CausesValidation="false" /><input type="button" value="Details" onclick="window.open('../<%# Eval("generateDetailsURL") %>returnCtlClick=','','width=900,height=500,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');" /></ItemTemplate>
                <EditItemTemplate><asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" CausesValidation="false" /><asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate>
                <FooterTemplate><asp:Button ID="btnAddNew" Text="<%$ Resources:SupplyTrack, AddNew %>" runat="server" CommandName="AddNew" CausesValidation="false" /><asp:Button ID="btnCancelNew" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="CancelNew" CausesValidation="false" /></FooterTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:CustomValidator ID="cust" runat="server" />
</asp:Content>
