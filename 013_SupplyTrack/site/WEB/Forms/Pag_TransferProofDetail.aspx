<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TransferProofDetail" %>
<%-- Pag_TransferProofDetail (module 22): documents, images and record keeping page --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:HiddenField ID="hdnIdTransfer" runat="server" />
    <asp:HiddenField ID="hdnIdDetail" runat="server" />
    <asp:Label ID="lblFolio" runat="server" />
    <a id="tpFolio" runat="server"></a>
    <asp:Label ID="lblPeriod" runat="server" />
    <asp:Label ID="lblDatePeriod" runat="server" />
    <asp:Label ID="lblDestiny" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Destiny %>" /> <asp:DropDownList ID="ddlDestiny" runat="server" />
    <asp:CompareValidator ID="cvDestiny" runat="server" ControlToValidate="ddlDestiny" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblCantidad" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Quantity %>" /> <asp:TextBox ID="txtQuantity" runat="server" />
    <asp:RequiredFieldValidator ID="rfvQty" runat="server" ControlToValidate="txtQuantity" Text="*" />
    <asp:Label ID="lblPartModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <uc:SupplyTrackAutocompleteAdd ID="acPart" runat="server" WebServiceType="Part" />
    <asp:Label ID="lblQuantity" runat="server" />
    <asp:Label ID="lblQuantityResult" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Label ID="lblMessageError" runat="server" />
    <asp:Label ID="lblCountResults" runat="server" />
    <asp:GridView ID="grdResult" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="grdResult_RowDataBound" OnRowDeleting="grdResult_RowDeleting" OnPageIndexChanging="grdResult_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><ItemTemplate><asp:Label ID="lblIdTransferProofSettling" runat="server" Text='<%# Eval("IdTransferProofSettling") %>' Visible="false" /><a id="tpInvoice" runat="server"><%# Eval("InvoiceNumber") %></a></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="InvoiceItem" HeaderText="<%$ Resources:SupplyTrack, InvoiceItem %>" />
            <asp:BoundField DataField="SettledQuantity" HeaderText="<%$ Resources:SupplyTrack, SettledQuantity %>" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblReferenceTitle" runat="server" />
    <asp:Label ID="lblCountReferences" runat="server" />
    <asp:GridView ID="grdReferences" runat="server" AutoGenerateColumns="false" AllowPaging="true" ShowFooter="true" OnPageIndexChanging="grdReferences_PageIndexChanging" OnRowCommand="grdReferences_RowCommand" OnRowDeleting="grdReferences_RowDeleting">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdTransferProofReference" runat="server" Text='<%# Eval("IdTransferProofReference") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Document %>"><ItemTemplate><%# Eval("Document") %></ItemTemplate><FooterTemplate><asp:TextBox ID="txtDocument" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Patente %>"><ItemTemplate><%# Eval("Patente") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:TextBox ID="txtPatent" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Pediment %>"><ItemTemplate><%# Eval("Pedimento") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <asp:TextBox ID="txtPedimento" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, AduanaSeccion %>"><ItemTemplate><%# Eval("AduanaSeccion") %></ItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AduanaSeccion %>" /> <asp:TextBox ID="txtAduanaSeccion" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PedimentoDate %>"><ItemTemplate><%# Eval("FechaPedimento", "{0:d}") %></ItemTemplate><FooterTemplate><dramcale:Calendar ID="calPedDate" runat="server" /></FooterTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="btnDeleteReference" runat="server" CommandName="Delete" CausesValidation="false" Text="&#10007;" /></ItemTemplate>
                <FooterTemplate><asp:Button ID="btnAddReference" runat="server" CommandName="Insert" CausesValidation="false" Text="+" /></FooterTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblReferencesMessagesError" runat="server" />
</asp:Content>
