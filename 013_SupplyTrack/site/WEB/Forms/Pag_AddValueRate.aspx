<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AddValueRate" %>
<%-- Pag_AddValueRate: the company's value rates (%) by period (SalesInvoiceRateBLL): apply, search, pick one to edit --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="updValueRate" runat="server"><ContentTemplate>
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" CausesValidation="false" />
    <asp:Label ID="lblErrors" runat="server" />
    <asp:HiddenField ID="hdnRate" runat="server" Value="-1" />
    <asp:Label ID="startDate" runat="server" />
    <asp:TextBox ID="txtStartDate" runat="server" />
    <dramcale:Calendar ID="dteStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskStartDate" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldStartDate" runat="server" ControlToValidate="txtStartDate" ControlExtender="mskStartDate" Text="*" />
    <asp:Label ID="lblEndDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="dteEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldEndDate" runat="server" ControlToValidate="txtEndDate" ControlExtender="mskEndDate" Text="*" />
    <asp:Label ID="lblRate" runat="server" />
    <asp:TextBox ID="txtRate" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:DataGrid ID="grdRates" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnSelectedIndexChanged="grdRates_SelectedIndexChanged" OnPageIndexChanged="grdRates_PageIndexChanged">
        <Columns>
            <asp:ButtonColumn CommandName="Select" Text="&gt;" />
            <asp:BoundColumn Visible="false" DataField="Id_SalesInvoiceRate" />
            <asp:BoundColumn DataField="Rate" HeaderText="<%$ Resources:SupplyTrack, Rate %>" />
            <asp:BoundColumn DataField="dateStart1" HeaderText="<%$ Resources:SupplyTrack, DateStart %>" />
            <asp:BoundColumn DataField="dateEnd1" HeaderText="<%$ Resources:SupplyTrack, DateEnd %>" />
        </Columns>
    </asp:DataGrid>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
