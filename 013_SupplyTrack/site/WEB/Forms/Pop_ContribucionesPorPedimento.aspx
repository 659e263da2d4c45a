<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ContribucionesPorPedimento" %>
<%-- Pop_ContribucionesPorPedimento (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpCustomPackage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="New_Contribucion" CausesValidation="false" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:GridView ID="grdContribucionesXPedimento" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdCuota,IdContribucionesXPedimento,IdTasasXPedimentoSAAIM3" OnPageIndexChanging="grdContribucionesXPedimento_PageIndexChanging" OnRowEditing="grdContribucionesXPedimento_RowEditing" OnRowUpdating="grdContribucionesXPedimento_RowUpdating" OnRowCancelingEdit="grdContribucionesXPedimento_RowCancelingEdit" OnRowDeleting="grdContribucionesXPedimento_RowDeleting" OnRowCommand="grdContribucionesXPedimento_RowCommand">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Contribution %>">
                <ItemTemplate><%# Eval("Contribucion") %></ItemTemplate>
                <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Taxes %>" /> <asp:DropDownList ID="ddlTaxes" runat="server" DataSource='<%# lstTaxesNivelPartida() %>' DataTextField="Value" DataValueField="ID" /></EditItemTemplate>
                <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Tax %>" /> <asp:DropDownList ID="ddlTaxesN" runat="server" DataSource='<%# lstTaxesNivelPartida() %>' DataTextField="Value" DataValueField="ID" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PaymentForm %>">
                <ItemTemplate><%# Eval("FormaPago") %></ItemTemplate>
                <EditItemTemplate><asp:DropDownList ID="ddlPaymentsForms" runat="server" DataSource='<%# lstPaymentForm() %>' DataTextField="Value" DataValueField="ID" /></EditItemTemplate>
                <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentForm %>" /> <asp:DropDownList ID="ddlPaymentsFormsN" runat="server" DataSource='<%# lstPaymentForm() %>' DataTextField="Value" DataValueField="ID" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>">
                <ItemTemplate><%# Eval("Importe") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtAmount" runat="server" Text='<%# Bind("Importe") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtAmountN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RateTypeHeader %>">
                <ItemTemplate><%# Eval("TipoTasa") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtRateType" runat="server" Text='<%# Bind("TipoTasa") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtRateTypeN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TaxRate %>">
                <ItemTemplate><%# Eval("Tasa") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtTaxValue" runat="server" Text='<%# Bind("Tasa") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtTaxValueN" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:LinkButton ID="lkbEdit" runat="server" CommandName="Edit" Text="/" /> <asp:LinkButton ID="lkbDelete" runat="server" CommandName="Delete" Text="x" /></ItemTemplate>
                <EditItemTemplate><asp:LinkButton ID="lkbUpdate" runat="server" CommandName="Update" Text="ok" /> <asp:LinkButton ID="lkbCancel" runat="server" CommandName="Cancel" Text="x" /></EditItemTemplate>
                <FooterTemplate><asp:LinkButton ID="lkbInsert" runat="server" CommandName="AddNew" Text="+" /></FooterTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
</asp:Content>
