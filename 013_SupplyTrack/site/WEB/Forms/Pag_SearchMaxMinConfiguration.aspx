<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchMaxMinConfiguration" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- Pag_SearchMaxMinConfiguration (module 09): search of the max/min configurations by supplier/customer, part/model and
     dates; each row opens the configuration in Pag_MaxMinConfiguration. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="upd" runat="server" OnLoad="upd_Load"><ContentTemplate>
    <asp:Button ID="btnClearFields" runat="server" Text="X" OnClick="btnClearFields_Click" CausesValidation="false" />
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Options %>" /></td><td><asp:RadioButtonList ID="rblOptions" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblOptions_SelectedIndexChanged" /></td></tr>
        <tr><td></td><td><uc:SupplyTrackSearchEntity ID="searchSupplierCustomer" runat="server" OnValidated="searchSupplierCustomer_Validated" /></td></tr>
        <tr><td></td><td><uc:SupplyTrackSearchPartModel ID="searchPartModel" runat="server" OnValidated="searchPartModel_Validated" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /></td><td>
            <asp:TextBox ID="txtInitialDate" runat="server" />
            <dramcale:Calendar ID="calInitialDate" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtInitialDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="mevInitialDate" runat="server" ControlExtender="meeInitialDate" ControlToValidate="txtInitialDate" Text="*" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
            <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
            <ajaxToolkit:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtEndDate" Mask="99/99/9999" MaskType="Date" />
            <ajaxToolkit:MaskedEditValidator ID="mevEndDate" runat="server" ControlExtender="meeEndDate" ControlToValidate="txtEndDate" Text="*" />
        </td></tr>
    </table>
    <asp:Button ID="btnSearch" runat="server" Text="OK" OnClick="btnSearch_Click" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpSearchRelease" runat="server"><ContentTemplate>
        <table id="tblGrid" runat="server" visible="false"><tr><td>
            <asp:GridView ID="grdMaxMinConfig" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataKeyNames="IdMaxMinConfig"
                OnPageIndexChanging="grdMaxMinConfig_PageIndexChanging">
                <Columns>
                    <asp:HyperLinkField HeaderText="<%$ Resources:SupplyTrack, Number %>" DataTextField="IdMaxMinConfig" DataNavigateUrlFields="IdMaxMinConfig" DataNavigateUrlFormatString="Pag_MaxMinConfiguration.aspx?IdMaxMinConfiguration={0}" />
                    <asp:BoundField DataField="SupplierCustomerDescription" />
                    <asp:BoundField DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, StartDate %>"><ItemTemplate><%# Convert.ToDateTime(Eval("StartDate")) > DateTime.MinValue ? Convert.ToDateTime(Eval("StartDate")).ToString("d") : "" %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, EndDate %>"><ItemTemplate><%# Convert.ToDateTime(Eval("EndDate")) > DateTime.MinValue ? Convert.ToDateTime(Eval("EndDate")).ToString("d") : "" %></ItemTemplate></asp:TemplateField>
                </Columns>
            </asp:GridView>
        </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate>
        <asp:Label ID="lblErrors" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" style="display: none" />
</asp:Content>
