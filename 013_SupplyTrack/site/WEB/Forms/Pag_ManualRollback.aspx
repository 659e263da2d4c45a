<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ManualRollback" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_ManualRollback (module 06): undoes discharges by operation type: S system (all or the company's RFC, from a
     date), D a destruction's folio, E/R an export or regularization pedimento (patent, customs office and number). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Button ID="btnClear" runat="server" Text="X" OnClick="ClearFilters" CausesValidation="false" />
    <table>
        <tr><td><asp:Label ID="lblType" Text="<%$ Resources:SupplyTrack, OperationType %>" runat="server" /></td><td>
            <asp:RadioButtonList ID="rdbOperationType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="on_rdnBtnChange" RepeatDirection="Horizontal">
                <asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, System %>" /><asp:ListItem Value="D" Text="<%$ Resources:SupplyTrack, Destruction %>" /><asp:ListItem Value="E" Text="<%$ Resources:SupplyTrack, Export %>" Selected="True" /><asp:ListItem Value="R" Text="<%$ Resources:SupplyTrack, Regularization %>" />
            </asp:RadioButtonList></td></tr>
        <tr><td><asp:Label ID="lblKeepRecordsRelation" Text="<%$ Resources:SupplyTrack, RecordsRelationOption %>" runat="server" /></td><td>
            <asp:RadioButtonList ID="rblOptionKeepRecordsRelation" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="K" Text="<%$ Resources:SupplyTrack, KeepRecordsRelation %>" Selected="True" /><asp:ListItem Value="R" Text="<%$ Resources:SupplyTrack, RemoveRecordsRelation %>" />
            </asp:RadioButtonList></td></tr>
    </table>
    <table id="tableHidden" runat="server">
        <tr><td><asp:Label ID="lblCBM" Text="CBM" runat="server" /></td><td>
            <asp:DropDownList ID="ddlCBM" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCBM_SelectedIndexChanged" />
            <asp:RequiredFieldValidator ID="requiredDdlCBM" runat="server" ControlToValidate="ddlCBM" InitialValue="-1" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblCustoms" Text="<%$ Resources:SupplyTrack, Customs %>" runat="server" /></td><td>
            <asp:DropDownList ID="ddlCustoms" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCustoms_SelectedIndexChanged" />
            <asp:RequiredFieldValidator ID="requiredDdlCustoms" runat="server" ControlToValidate="ddlCustoms" InitialValue="-1" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblNumber" Text="<%$ Resources:SupplyTrack, Number %>" runat="server" /></td><td><uc:SupplyTrackAutocompleteAdd ID="txtNumber" runat="server" WebServiceType="ImportExportFilter" /></td></tr>
    </table>
    <table id="tableDestruction" runat="server" visible="false">
        <tr><td><asp:Label ID="lblFolio" Text="<%$ Resources:SupplyTrack, Folio %>" runat="server" /></td><td><uc:SupplyTrackAutocompleteAdd ID="txtFolio" runat="server" WebServiceType="DestructionFolio" /></td></tr>
    </table>
    <table id="tableSystemFilters" runat="server" visible="false">
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RollbackType %>" /> <asp:RadioButtonList ID="rbRollbackType" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="T" Text="<%$ Resources:SupplyTrack, Total %>" Selected="True" /><asp:ListItem Value="R" Text="<%$ Resources:SupplyTrack, RFC %>" /></asp:RadioButtonList></td>
            <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <uc:DateTimePicker ID="dpStartDate" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExportForm %>" /> <asp:RadioButtonList ID="rdblExportForm" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="A" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="W" Text="<%$ Resources:SupplyTrack, With %>" /><asp:ListItem Value="N" Text="<%$ Resources:SupplyTrack, Without %>" /></asp:RadioButtonList></td>
            <td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransferProof %>" /> <asp:RadioButtonList ID="rdblTransferProof" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="A" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="W" Text="<%$ Resources:SupplyTrack, With %>" /><asp:ListItem Value="N" Text="<%$ Resources:SupplyTrack, Without %>" /></asp:RadioButtonList></td></tr>
    </table>
    <asp:Label ID="lblError" runat="server" />
    <asp:Label ID="lblInvoiceReverted" runat="server" />
    <asp:Label ID="lblInvoiceNotReverted" runat="server" />
    <input type="button" id="btnPendingSerialNumbers" runat="server" visible="false" value="..." />
    <dramwind:Dialog ID="DialogFolios" runat="server">
        <div id="divDialogFolios" runat="server"><asp:Label ID="lblDialogFolios" runat="server" /></div>
    </dramwind:Dialog>
    <asp:Button ID="btnApply" runat="server" Text="<%$ Resources:SupplyTrack, Apply %>" OnClick="btnApplyRollback_Click" />
</asp:Content>
