<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_QuoteLogisticRoute" %>
<%-- Pag_QuoteLogisticRoute: the company's quotes by logistic route and equipment (QuoteLogisticRouteBLL) with their services' prices; edit the validity and prices, copy a quote --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteRoutes" Src="~/WEB/UserControls/SupplyTrackAutoCompleteRoutes.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="pnlQuote" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:UpdatePanel ID="upResult" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblLogRoute" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Route %>" /> <uc:SupplyTrackAutoCompleteRoutes ID="ctrlRoute" runat="server" />
    <asp:Label ID="lblEquipment" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipment %>" /> <asp:DropDownList ID="ddlEquipment" runat="server" DataTextField="Nombre" DataValueField="IdCatalogo" AppendDataBoundItems="true"><asp:ListItem Value="-1">(------)</asp:ListItem></asp:DropDownList>
    <uc:SupplyTrackSearchEntity ID="searchSupplier" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Supplier %>" />
    <asp:Label ID="lblEfectiveDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, From %>" /> <asp:TextBox ID="txtFrom" runat="server" />
    <dramcale:Calendar ID="calFrom" runat="server" DatePickerMode="true" TextBoxId="txtFrom" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mmeFrom" runat="server" TargetControlID="txtFrom" Mask="99/99/9999" MaskType="Date" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtTo" runat="server" />
    <dramcale:Calendar ID="calTo" runat="server" DatePickerMode="true" TextBoxId="txtTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeTo" runat="server" TargetControlID="txtTo" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblInForce" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InForce %>" /> <asp:RadioButtonList ID="rbInForce" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, InForce %>" /></asp:RadioButtonList>
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <table><tr id="trGrdQuotes" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdQuotes" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="grdQuotes_RowDataBound" OnPageIndexChanging="grdQuotes_PageIndexChanging" OnRowCancelingEdit="grdQuotes_RowCancelingEdit" OnRowEditing="grdQuotes_RowEditing" OnRowUpdating="grdQuotes_RowUpdating">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, QuoteNumber %>">
                <ItemTemplate>
                    <asp:HiddenField ID="hdnIdQuote" runat="server" Value='<%# Eval("IdQuote") %>' />
                    <%# Eval("QuoteNumber") %> <%# Eval("Supplier") %> <%# Eval("LogisticRoute") %> <%# Eval("Equipment") %>
                    <%# Eval("StartQuoteDate", "{0:d}") %> <%# Eval("EndQuoteDate", "{0:d}") %>
                    <asp:Label ID="lblTotalHeader" runat="server" />
                    <asp:LinkButton ID="lbViewMore" runat="server" OnClientClick="return false;" Text="..." />
                    <asp:Button ID="btnEdit" runat="server" CommandName="Edit" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Edit %>" />
                    <asp:Button ID="btnCopy" runat="server" OnClick="btnCopy_Click" CausesValidation="false" Text="<%$ Resources:SupplyTrack, CopyQuote %>" CommandArgument='<%# Eval("IdQuote") %>' />
                    <asp:GridView ID="grdServices" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdServices_RowDataBound">
                        <Columns>
                            <asp:BoundField DataField="Service" HeaderText="<%$ Resources:SupplyTrack, Service %>" />
                            <asp:BoundField DataField="Range" HeaderText="<%$ Resources:SupplyTrack, Range %>" />
                            <asp:BoundField DataField="UnitPrice" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" />
                            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lbVariance" Text="<%$ Resources:SupplyTrack, Variance %>" runat="server" Visible="false" /><asp:Label ID="lblVariance" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
                            <asp:BoundField DataField="Minimum" HeaderText="<%$ Resources:SupplyTrack, Minimum %>" />
                            <asp:BoundField DataField="SubTotal" HeaderText="<%$ Resources:SupplyTrack, SubTotal %>" />
                        </Columns>
                    </asp:GridView>
                </ItemTemplate>
                <EditItemTemplate>
                    <asp:HiddenField ID="hdnIdQuote" runat="server" Value='<%# Eval("IdQuote") %>' />
                    <%# Eval("QuoteNumber") %> <%# Eval("Supplier") %> <%# Eval("LogisticRoute") %> <%# Eval("Equipment") %>
                    <asp:TextBox ID="txtQuoteStartDate" runat="server" Text='<%# Eval("StartQuoteDate", "{0:d}") %>' />
                    <asp:TextBox ID="txtQuoteEndDate" runat="server" Text='<%# Eval("EndQuoteDate", "{0:d}") %>' />
                    <asp:Label ID="lblTotalHeader" runat="server" />
                    <asp:Button ID="btnUpdate" runat="server" CommandName="Update" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Update %>" />
                    <asp:Button ID="btnCancel" runat="server" CommandName="Cancel" CausesValidation="false" Text="<%$ Resources:SupplyTrack, Cancel %>" />
                    <asp:Button ID="btnCopy" runat="server" OnClick="btnCopy_Click" CausesValidation="false" Text="<%$ Resources:SupplyTrack, CopyQuote %>" CommandArgument='<%# Eval("IdQuote") %>' />
                    <asp:GridView ID="grdServices" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdServices_RowDataBound">
                        <Columns>
                            <asp:BoundField DataField="Service" HeaderText="<%$ Resources:SupplyTrack, Service %>" />
                            <asp:BoundField DataField="Range" HeaderText="<%$ Resources:SupplyTrack, Range %>" />
                            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>"><ItemTemplate><asp:Label ID="hdnIdQuoteDetail" runat="server" Visible="false" Text='<%# Eval("IdQuoteDetail") %>' /><asp:TextBox ID="txtUnitPrice" runat="server" Text='<%# Eval("UnitPrice") %>' /><asp:LinkButton ID="lbVariance" Text="<%$ Resources:SupplyTrack, Variance %>" runat="server" Visible="false" /><asp:Label ID="lblVariance" runat="server" Visible="false" /></ItemTemplate></asp:TemplateField>
                            <asp:BoundField DataField="Minimum" HeaderText="<%$ Resources:SupplyTrack, Minimum %>" />
                            <asp:BoundField DataField="SubTotal" HeaderText="<%$ Resources:SupplyTrack, SubTotal %>" />
                        </Columns>
                    </asp:GridView>
                </EditItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
