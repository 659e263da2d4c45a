<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SurchargeRate" %>
<%-- Pag_SurchargeRate: the monthly surcharge rates (TasaRecargosBLL): new, search, edit and delete in the grid --%>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:UpdatePanel ID="UdpTitle" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNewPage" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="BtnNewPage_Click" CausesValidation="false" />
    <asp:Button ID="btnSearchPage" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="BtnSearchPage_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="BtnClearFields_Click" CausesValidation="false" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UdpErrors" runat="server" UpdateMode="Always"><ContentTemplate>
    <asp:Label ID="lblError" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdControls" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:Label ID="lblMonthYear" runat="server" />
    <asp:DropDownList ID="ddlMonths" runat="server" />
    <asp:CompareValidator ID="cvddlMonths" runat="server" ControlToValidate="ddlMonths" Operator="NotEqual" ValueToCompare="-1" ErrorMessage="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:TextBox ID="txtYear" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtYear" runat="server" ControlToValidate="txtYear" ErrorMessage="*" />
    <asp:RegularExpressionValidator ID="revtxtYear" runat="server" ControlToValidate="txtYear" ValidationExpression="\d{4}" ErrorMessage="*" />
    <asp:Label ID="lblRateValue" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RateValue %>" /> <asp:TextBox ID="txtRateValue" runat="server" />
    <asp:RequiredFieldValidator ID="rfvtxtRateValue" runat="server" ControlToValidate="txtRateValue" ErrorMessage="*" />
    <asp:RegularExpressionValidator ID="revtxtRateValue" runat="server" ControlToValidate="txtRateValue" ValidationExpression="\d+(\.\d+)?" ErrorMessage="*" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="BtnApply_Click" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="BtnSearch_Click" CausesValidation="false" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdGridSurchargeRate" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="GridSurchargeRate" runat="server" AutoGenerateColumns="false" DataKeyNames="IdTasaRecargos" AllowPaging="true"
        OnRowDeleting="GridSurchargeRate_RowDeleting" OnPageIndexChanging="GridSurchargeRate_PageIndexChanging" OnRowEditing="GridSurchargeRate_RowEditing"
        OnRowCancelingEdit="GridSurchargeRate_RowCancelingEditing" OnRowUpdating="GridSurchargeRate_RowUpdating">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Year %>"><ItemTemplate><asp:Label ID="lblYear" runat="server" Text='<%# Eval("Year") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Month %>" DataField="StrgMonth" ReadOnly="true" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, TaxRate %>">
                <ItemTemplate><%# Eval("Tasa") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtRate" runat="server" Text='<%# Eval("Tasa") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowEditButton="true" CausesValidation="false" HeaderText="<%$ Resources:SupplyTrack, Edit %>" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
            <asp:CommandField ShowDeleteButton="true" CausesValidation="false" HeaderText="<%$ Resources:SupplyTrack, Delete %>" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
            <asp:TemplateField Visible="false" HeaderText="<%$ Resources:SupplyTrack, Month %>"><ItemTemplate><asp:Label ID="lblMonthNumber" runat="server" Text='<%# Eval("Month") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:HiddenField ID="hdnIdSurchargeRateDelete" runat="server" />
    <asp:HiddenField ID="hdnYear" runat="server" />
    <asp:HiddenField ID="hdnMonth" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdDelete" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <dramwind:Dialog ID="dlgConfirmDelete" runat="server" Visible="false">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AreYouSureDeleteSelectedElement %>" />
    <asp:Button ID="BtnConfirmDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="BtnConfirmDelete_Click" CausesValidation="false" />
    <asp:Button ID="BtnCancelDelete" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="BtnCancelDelete_Click" CausesValidation="false" />
    </dramwind:Dialog>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
