<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_AuditGLOSA" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_AuditGLOSA (module 05): the audit of a GLOSA load against the company's pedimentos and invoices. Search (by
     reference, or by dates) gives the load's summary; "click here" lists the pedimentos that differ (grdNivel2), one of
     them its files with a semaphore each (GridNivel3), one file its rows (GridList) or its field-by-field audit (GridAudit). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <table><tr id="trBody" runat="server"><td>
        <asp:Label ID="lblReference" runat="server" />
        <input type="text" id="txtReference" runat="server" />
        <asp:Image ID="Image3" runat="server" />
        <asp:Label ID="LabelNota" runat="server" />
        <asp:Label ID="lblInvalidRFC" runat="server" Visible="false" />
        <asp:LinkButton ID="lnkLayout" Text="<%$ Resources:SupplyTrack, DownloadLayout %>" runat="server" OnClick="lnkLayout_OnClick" CausesValidation="false" />
    </td></tr></table>
    <asp:Label ID="FechaCarga" runat="server" Visible="false" />
    <asp:Label ID="LabelFecha" runat="server" Visible="false" />
    <table><tr id="trRow" runat="server"><td></td></tr></table>
    <asp:UpdatePanel ID="updatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <table><tr id="trSearch" runat="server" visible="false"><td>
        <asp:UpdatePanel ID="updatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate>
        <table><tr id="trSearchBy" runat="server"><td>
            <asp:RadioButton ID="rdbByDate" runat="server" GroupName="SearchBy" AutoPostBack="true" OnCheckedChanged="rdbByDate_Changed" />
            <asp:RadioButton ID="rdbByReference" runat="server" GroupName="SearchBy" AutoPostBack="true" Checked="true" OnCheckedChanged="rdbByReference_Changed" />
        </td></tr></table>
        <table><tr id="trSearchByDates" runat="server" visible="false"><td id="tdByDates" runat="server">
            <asp:TextBox ID="txtDateFrom" runat="server" />
            <dramcale:Calendar ID="calFrom" runat="server" />
            <ajax:MaskedEditExtender ID="meeDateFrom" runat="server" TargetControlID="txtDateFrom" Mask="99/99/9999" MaskType="Date" />
            <ajax:MaskedEditValidator ID="mevDateFrom" runat="server" ControlToValidate="txtDateFrom" ControlExtender="meeDateFrom" ValidationGroup="Dates" Text="*" />
            <asp:RequiredFieldValidator ID="rfvtxtDateFrom" runat="server" ControlToValidate="txtDateFrom" ValidationGroup="Dates" Text="*" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateTo %>" /> <asp:TextBox ID="txtDateTo" runat="server" />
            <dramcale:Calendar ID="calTo" runat="server" />
            <ajax:MaskedEditExtender ID="meeDateTo" runat="server" TargetControlID="txtDateTo" Mask="99/99/9999" MaskType="Date" />
            <asp:RequiredFieldValidator ID="rfvtxtDateTo" runat="server" ControlToValidate="txtDateTo" ValidationGroup="Dates" Text="*" />
            <ajax:MaskedEditValidator ID="mevDateTo" runat="server" ControlToValidate="txtDateTo" ControlExtender="meeDateTo" ValidationGroup="Dates" Text="*" />
        </td></tr></table>
        <table><tr id="trSearchByReference" runat="server"><td id="tdByReference" runat="server">
            <asp:Label ID="lblSearchReference" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchReference %>" /> <asp:TextBox ID="txtSearchReference" runat="server" />
            <asp:RequiredFieldValidator ID="rfvSearchReference" runat="server" ControlToValidate="txtSearchReference" ValidationGroup="Reference" Text="*" />
        </td></tr></table>
        </ContentTemplate></asp:UpdatePanel>
        <img id="imgSearch" runat="server" alt="" />
        <asp:Button ID="btnSearchReference" Text="<%$ Resources:SupplyTrack, SearchReference %>" runat="server" OnClick="btnSearchReference_Click" />
        <asp:Label ID="lblMessageSearch" runat="server" />
        <asp:GridView ID="grdResultSearch" runat="server" AutoGenerateColumns="false" AllowPaging="true"
            OnRowDataBound="grdResultSearch_RowDataBound" OnRowCommand="grdResultSearch_RowCommand" OnPageIndexChanging="grdResultSearch_PageIndexChanging">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, FileName %>"><ItemTemplate><asp:LinkButton ID="lnkLoadFile" runat="server" CommandName="LoadFile" CommandArgument='<%# Eval("IdFile") %>' Text='<%# Eval("FileName") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="LoadDate" HeaderText="<%$ Resources:SupplyTrack, LoadDate %>" />
                <asp:BoundField DataField="Login" HeaderText="<%$ Resources:SupplyTrack, User %>" />
            </Columns>
        </asp:GridView>
    </td></tr></table>
    <table><tr id="trSearchSummary" runat="server" visible="false"><td>
        <asp:Label ID="lblSearchFilesLoaded" runat="server" />
        <asp:Label ID="lblSearchFilesWithoutLoad" runat="server" />
        <asp:Label ID="lblSearchQtyImportExport" runat="server" />
        <asp:Label ID="lblProcessingSummary" runat="server" />
        <asp:Image ID="imgSearchCreados" runat="server" Visible="false" /><asp:Label ID="lblSearchCreados" runat="server" />
        <asp:Image ID="imgSearchIncompletos" runat="server" Visible="false" /><asp:Label ID="lblSearchIncompletos" runat="server" />
        <asp:Image ID="imgSearchNoCreados" runat="server" Visible="false" /><asp:Label ID="lblSearchNoCreados" runat="server" />
        <asp:Label ID="lblSearchMsgCreated" runat="server" Visible="false" />
        <asp:HyperLink ID="hlSearchViewCreated" runat="server" Visible="false" Text="<%$ Resources:SupplyTrack, ClickHere %>" />
        <asp:Label ID="Label6" runat="server" Visible="false" />
        <asp:HyperLink ID="HyperLink1" runat="server" Visible="false" Text="<%$ Resources:SupplyTrack, ClickHere %>" />
        <asp:Label ID="Label7" runat="server" Visible="false" />
    </td></tr></table>
    <table><tr id="trSearchAudit" runat="server" visible="false"><td>
        <asp:LinkButton ID="SearchLinkAudit" Text="<%$ Resources:SupplyTrack, Details %>" runat="server" OnClick="viewN2_Click" CausesValidation="false" />
    </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="updatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <table><tr id="trGLOSA" runat="server" visible="false"><td></td></tr></table>
    <table><tr id="trNivel1" runat="server" visible="false"><td>
        <asp:Label ID="lblFilesLoaded" runat="server" />
        <asp:Label ID="lblFilesWithoutLoad" runat="server" Visible="false" />
        <asp:Label ID="lblQtyImportExport" runat="server" />
        <table><tr id="trPedimentosCreados" runat="server" visible="false"><td>
            <asp:Label ID="lblAuditSummary" runat="server" Visible="false" />
            <asp:Image ID="imgCreados" runat="server" Visible="false" /><asp:Label ID="lblCreados" runat="server" />
            <asp:Image ID="imgIncompletos" runat="server" Visible="false" /><asp:Label ID="lblIncompletos" runat="server" />
            <asp:Image ID="imgNoCreados" runat="server" Visible="false" /><asp:Label ID="lblNoCreados" runat="server" />
            <asp:Label ID="lblMsgCreados" runat="server" />
            <asp:HyperLink ID="hlViewCreated" runat="server" />
        </td></tr></table>
        <asp:Label ID="loadDetail" runat="server" Visible="false" />
        <asp:HyperLink ID="ClikLoadDetail" Text="<%$ Resources:SupplyTrack, ClickHere %>" runat="server" Visible="false" />
        <asp:Label ID="loadDetail22" runat="server" Visible="false" />
        <asp:Label ID="Label1" runat="server" />
        <asp:Label ID="Label2" runat="server" />
        <asp:Label ID="Label3" runat="server" />
        <asp:HyperLink ID="hLinkButtonInsert" runat="server" />
    </td></tr></table>
    <table><tr id="trAudit" runat="server" visible="false"><td>
        <asp:Label ID="LabelImpoExport" runat="server" />
        <asp:LinkButton ID="LinkButtonClickHere" Text="<%$ Resources:SupplyTrack, ClickHere %>" runat="server" OnClick="viewN2_Click" CausesValidation="false" />
    </td></tr></table>
    <table><tr id="trNivel2" runat="server" visible="false"><td id="tdNivel2" runat="server">
        <asp:Label ID="titleN2" runat="server" />
        <asp:GridView ID="grdNivel2" runat="server" AutoGenerateColumns="false" DataKeyNames="NumeroPedimento" AllowPaging="true"
            OnRowDataBound="grdNivel2_RowDataBound" OnSelectedIndexChanged="grdNivel2_SelectedIndexChanged" OnPageIndexChanging="grdNivel2_PageIndexChanging">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Pediment %>"><ItemTemplate>
                    <asp:LinkButton ID="lnkImpoExpoForm" runat="server" CommandName="Select" CausesValidation="false" Text='<%# Eval("NumPedimentoCompleto") %>' />
                    <asp:HiddenField ID="hdnIdFile" runat="server" Value='<%# Eval("IdGLOSAFile") %>' />
                    <asp:HiddenField ID="hdnIdFactura" runat="server" />
                    <asp:HiddenField ID="hdnAduana" runat="server" />
                    <asp:HiddenField ID="hdnPatente" runat="server" />
                    <asp:HiddenField ID="hdnPedimento" runat="server" />
                    <asp:HiddenField ID="hdnPedimentoCompleto" runat="server" />
                    <asp:Image ID="imgStatus" runat="server" />
                    <asp:Label ID="lblIsComplete" runat="server" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </td></tr></table>
    <table><tr id="trNivel3" runat="server" visible="false"><td id="tdNivel3" runat="server">
        <asp:Label ID="titleN3" runat="server" />
        <asp:GridView ID="GridNivel3" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridNivel3_RowDataBound" OnSelectedIndexChanged="GridNivel3_SelectedIndexChanged">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Table %>"><ItemTemplate>
                    <asp:LinkButton ID="lnkTable" runat="server" CausesValidation="false" Text='<%# Eval("Table") %>' />
                    <asp:Label ID="lblTable" runat="server" Text='<%# Eval("Table") %>' />
                    <asp:Label ID="lblIdTable" runat="server" Text='<%# Eval("Table") %>' Visible="false" />
                    <asp:HiddenField ID="hdnIdFile" runat="server" Value='<%# Eval("IdField") %>' />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate>
                    <asp:Image ID="Image1" runat="server" />
                    <asp:HiddenField ID="hdnPedimento" runat="server" />
                    <asp:HiddenField ID="hdnPatente" runat="server" />
                    <asp:HiddenField ID="hdnAduana" runat="server" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </td></tr></table>
    <table><tr id="trNivelList" runat="server" visible="false"><td id="tdList" runat="server">
        <asp:Label ID="lblFileDetails" runat="server" />
        <asp:GridView ID="GridList" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridList_RowDataBound" OnSelectedIndexChanged="GridList_SelectedIndexChanged">
            <Columns>
                <asp:TemplateField><ItemTemplate>
                    <asp:LinkButton ID="index" runat="server" CommandName="Select" CausesValidation="false" Text='<%# Container.DataItemIndex + 1 %>' />
                    <asp:HiddenField ID="hdnIdFile" runat="server" Value='<%# Eval("IdField") %>' />
                    <asp:Label ID="lblIdTable" runat="server" Text='<%# Eval("Table") %>' Visible="false" />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate>
                    <asp:Label ID="Var1" runat="server" />
                    <asp:HiddenField ID="hdnValue1" runat="server" />
                    <asp:HiddenField ID="hdnValue2" runat="server" />
                    <asp:HiddenField ID="hdnPedimento" runat="server" Value='<%# Eval("Pedimento") %>' />
                    <asp:HiddenField ID="hdnPatente" runat="server" Value='<%# Eval("Patente") %>' />
                    <asp:HiddenField ID="hdnAduana" runat="server" Value='<%# Eval("CustomSection") %>' />
                </ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Label ID="Var2" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:Label ID="Var3" runat="server" /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </td></tr></table>
    <table><tr id="trNivel4" runat="server" visible="false"><td id="tdNivel4" runat="server">
        <asp:Label ID="titleN4" runat="server" />
        <asp:GridView ID="GridAudit" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridAudit_RowDataBound" />
    </td></tr></table>
    </ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="SearchLinkAudit" EventName="Click" /></Triggers></asp:UpdatePanel>
</asp:Content>
