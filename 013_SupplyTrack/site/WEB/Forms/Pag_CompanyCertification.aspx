<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CompanyCertification" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_CompanyCertification (module 25): the company's certifications (period, active) with the temporality of each pedimento key. --%>
<script runat="server">
    // its code-behind is a plain Page: the signed-in user's culture (Session["culture"]), as SupplyTrackPage's pages read it
    protected override void InitializeCulture()
    {
        if (Session["culture"] is string)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
        }
        base.InitializeCulture();
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="OnClicK_New" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="OnClicK_Clear" CausesValidation="false" />
    <asp:HiddenField ID="hdnIdCompanyCertification" runat="server" Value="-1" />
    <asp:Label ID="lblCertification" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Certification %>" /> <asp:DropDownList ID="ddlCertification" runat="server" />
    <asp:RequiredFieldValidator ID="rfvCertification" runat="server" ControlToValidate="ddlCertification" InitialValue="-1" Text="*" />
    <asp:Label ID="lblActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" Checked="true" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="txtStartDate" runat="server" />
    <dramcale:Calendar ID="dteStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" DateFormat="MM/dd/yyyy" />
    <ajax:MaskedEditExtender ID="meeInitialDate" runat="server" TargetControlID="txtStartDate" Mask="99/99/9999" MaskType="Date" />
    <asp:RequiredFieldValidator ID="rfvStartDate" runat="server" ControlToValidate="txtStartDate" Text="*" />
    <asp:Label ID="lblEndDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <dramcale:Calendar ID="dteEndDate" runat="server" DatePickerMode="true" TextBoxId="txtEndDate" DateFormat="MM/dd/yyyy" />
    <asp:GridView ID="grdCodes" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Code" HeaderText="<%$ Resources:SupplyTrack, Code %>" />
            <asp:TemplateField><ItemTemplate><asp:HiddenField ID="IdClave" runat="server" Value='<%# Eval("IdClave") %>' /><asp:TextBox ID="Temporality" runat="server" Text='<%# Eval("Temporality") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnApply" runat="server" OnClick="OnClicK_Apply" />
    <asp:Button ID="btnSearch" runat="server" OnClick="OnClicK_Search" CausesValidation="false" />
    <asp:GridView ID="grdCompanyCertification" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="grdCompanyCertification_OnSelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundField DataField="Code" HeaderText="<%$ Resources:SupplyTrack, Code %>" />
            <asp:BoundField DataField="StartDate" HeaderText="<%$ Resources:SupplyTrack, StartDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="EndDate" HeaderText="<%$ Resources:SupplyTrack, EndDate %>" DataFormatString="{0:d}" />
        </Columns>
    </asp:GridView>
</asp:Content>
