<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ViewTaxesDifferences" %>
<%-- Pop_ViewTaxesDifferences (module 10): the differences of a pedimento's taxes (opened from Prepedimento). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpCustomPackage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="New_Contribucion" />
    <input type="button" id="btnCerrar" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <div id="EncabezadoGrid" runat="server"></div>
    <asp:GridView ID="grdContribucionesXPedimento" runat="server" AutoGenerateColumns="false" DataKeyNames="IdCuota,IdFormaPago" OnPageIndexChanging="grdContribucionesXPedimento_PageIndexChanging" OnRowEditing="grdContribucionesXPedimento_RowEditing" OnRowUpdating="grdContribucionesXPedimento_RowUpdating" OnRowCancelingEdit="grdContribucionesXPedimento_RowCancelingEdit" OnRowDeleting="grdContribucionesXPedimento_RowDeleting" OnRowCommand="grdContribucionesXPedimento_RowCommand">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Contribution %>"><ItemTemplate><%# Eval("Contribucion") %></ItemTemplate>
                <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Taxes %>" /> <asp:DropDownList ID="ddlTaxes" runat="server" DataSource='<%# lstTaxesNivelPartida() %>' DataTextField="Value" DataValueField="ID" /></EditItemTemplate>
                <FooterTemplate><asp:DropDownList ID="ddlTaxesN" runat="server" DataSource='<%# lstTaxesNivelPartida() %>' DataTextField="Value" DataValueField="ID" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PaymentForm %>"><ItemTemplate><%# Eval("FormaPago") %></ItemTemplate>
                <EditItemTemplate><asp:DropDownList ID="ddlPaymentsForms" runat="server" DataSource='<%# lstPaymentForm() %>' DataTextField="Value" DataValueField="ID" /></EditItemTemplate>
                <FooterTemplate><asp:DropDownList ID="ddlPaymentsFormsN" runat="server" DataSource='<%# lstPaymentForm() %>' DataTextField="Value" DataValueField="ID" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Amount %>"><ItemTemplate><%# Eval("Importe") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtAmount" runat="server" Text='<%# Eval("Importe") %>' /></EditItemTemplate>
                <FooterTemplate><asp:TextBox ID="txtAmountN" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, SAAIM3Amount %>" DataField="ImporteSAAIM3" ReadOnly="true" />
            <asp:BoundField DataField="Diferencia" HeaderText="<%$ Resources:SupplyTrack, Difference %>" ReadOnly="true" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lnkEdit" Text="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" /><asp:LinkButton ID="lnkDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" /></ItemTemplate>
                <EditItemTemplate><asp:LinkButton ID="lnkUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" /><asp:LinkButton ID="lnkCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" /></EditItemTemplate>
                <FooterTemplate><asp:LinkButton ID="lnkAddNew" Text="<%$ Resources:SupplyTrack, AddNew %>" runat="server" CommandName="AddNew" /><asp:LinkButton ID="lnkCancelNew" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="CancelNew" /></FooterTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:CustomValidator ID="custError" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
</asp:Content>
