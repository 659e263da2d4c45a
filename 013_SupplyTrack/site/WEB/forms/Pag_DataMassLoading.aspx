<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_DataMassLoading" %>
<%-- Pag_DataMassLoading (module 24): a process type picked lists its tables; a table's .csv layout file is uploaded
     (saveFile) into a processing file, Start runs its process, the grid shows each row's result and log. --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackProgressFileProcessing" Src="~/WEB/UserControls/SupplyTrackProgressFileProcessing.ascx" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" EnablePageMethods="true" />
<script type="text/javascript">
// the tables' upload boxes come in by a partial postback, which leaves the form without the encoding a file needs
document.forms[0].enctype = 'multipart/form-data';
// the rows checked are deleted by the page's DeleteProcessingFile (each row's status cell: its light and line id; the
// processing file of its check box), then the grid is shown again
function DeleteCheckedRows(btn) {
    var files = [], statuses = [], boxes = document.querySelectorAll('input[type="checkbox"][id*="chkCanDeleted"]:checked');
    for (var i = 0; i < boxes.length; i++) {
        var cells = boxes[i].closest('tr').cells, file = boxes[i].parentNode.querySelector('input[type="hidden"]');
        files.push('<input type="hidden" id="' + file.id + '" value="' + file.value + '">');
        statuses.push(cells[cells.length - 3].innerHTML);
    }
    if (boxes.length == 0) return false;
    var table = (/[?&]IdTableXProcessType=(\d+)/i.exec(location.search) || [0, '0'])[1];
    PageMethods.DeleteProcessingFile(files.join('|'), statuses.join('|'), table, function () { __doPostBack(btn.name, ''); });
    return false;
}
function SelectAllChkBox() {
    var all = document.getElementById('chkBoxSelectAll'), boxes = all.closest('table').querySelectorAll('input[type="checkbox"]');
    for (var i = 0; i < boxes.length; i++) boxes[i].checked = all.checked;
}
</script>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="BtnNew_Onclick" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="BtnSearch_OnClick" />
    <asp:UpdatePanel ID="udpProcessingFile" runat="server"><ContentTemplate>
        <asp:Label ID="lblProcessType" runat="server" />
        <asp:DropDownList ID="ddlProcessType" runat="server" AutoPostBack="true" AppendDataBoundItems="true"
            DataTextField="ProcessParentDescription" DataValueField="IdProcessParent" OnSelectedIndexChanged="ddlProcessType_ItemSelected">
            <asp:ListItem Value="0" Text="" />
        </asp:DropDownList>
        <asp:Label ID="lblCompany" runat="server" />
        <asp:Label ID="lblCompanyName" runat="server" />
        <asp:Label ID="lblStatus" runat="server" />
        <asp:Label ID="lblUploaderUser" runat="server" />
        <asp:Label ID="lblUserName" runat="server" />
        <asp:Label ID="lblProgress" runat="server" />
        <uc:SupplyTrackProgressFileProcessing ID="stcProgressBar" runat="server" />
        <asp:Label ID="lblModificationTime" runat="server" />
        <asp:Label ID="lblModification" runat="server" />
        <asp:Button ID="btnSart" Text="<%$ Resources:SupplyTrack, Start %>" runat="server" OnClick="Start_OnClick" />
        <asp:Button ID="btnPause" Text="<%$ Resources:SupplyTrack, Pause %>" runat="server" OnClick="Paused_OnClick" />
        <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="Cancel_OnClick" />
        <asp:Label ID="lblError" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpFilter" runat="server"><ContentTemplate>
        <asp:GridView ID="grdTablesByProcess" runat="server" AutoGenerateColumns="false"
            DataKeyNames="IdTableByProcessType,ProcessType,LayoutFile" OnRowCommand="grdTablesByProcess_RowCommand">
            <Columns>
                <asp:BoundField DataField="ProcessTypeName" HeaderText="<%$ Resources:SupplyTrack, ProcessType %>" />
                <asp:TemplateField><ItemTemplate>
                    <asp:FileUpload ID="fUpload" runat="server" />
                    <asp:Button ID="btnSaveFile" Text="<%$ Resources:SupplyTrack, SaveFile %>" runat="server" CommandName="saveFile" CommandArgument='<%# Container.DataItemIndex %>' />
                    <asp:Button ID="btnDownloadFile" Text="<%$ Resources:SupplyTrack, DownloadFile %>" runat="server" CommandName="downloadFile" CommandArgument='<%# Container.DataItemIndex %>' />
                    <asp:Button ID="btnSelectProcessingFiles" Text="<%$ Resources:SupplyTrack, SelectProcessingFiles %>" runat="server" CommandName="SelectProcessingFiles" CommandArgument='<%# Container.DataItemIndex %>' />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:HiddenField ID="hdnIdTableByProcessFile" runat="server" />
    </ContentTemplate><Triggers><asp:PostBackTrigger ControlID="grdTablesByProcess" /></Triggers></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpRefresh" runat="server"><ContentTemplate>
        <asp:Label ID="lblLogRefreshed" runat="server" />
        <div id="DivSearchRefresh" runat="server">
            <asp:Label ID="lblSearch" runat="server" />
            <asp:TextBox ID="txbSearch" runat="server" />
            <asp:ImageButton ID="btnSearchTables" runat="server" OnClick="Search_Onclick" />
            <asp:Button ID="btnRefresh" Text="<%$ Resources:SupplyTrack, Refresh %>" runat="server" OnClick="Refresh_OnClick" />
        </div>
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanelGrdDataMassLoading" runat="server"><ContentTemplate>
        <asp:GridView ID="grdDataMassLoading" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdDataMassLoading_PageIndexChanging" />
        <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_onClick" OnClientClick="return DeleteCheckedRows(this);" />
    </ContentTemplate></asp:UpdatePanel>
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Session %>" /> <asp:DropDownList ID="ddl_Session" runat="server" />
    <asp:GridView ID="gridCUM" runat="server" />
    <asp:GridView ID="gridCXP" runat="server" />
    <asp:GridView ID="gridEN" runat="server" />
    <asp:GridView ID="gridF24" runat="server" />
    <asp:GridView ID="gridIS" runat="server" />
    <asp:GridView ID="gridISF" runat="server" />
    <asp:GridView ID="gridLO" runat="server" />
    <asp:GridView ID="gridNP" runat="server" />
    <asp:GridView ID="gridPA" runat="server" />
    <asp:GridView ID="gridPH" runat="server" />
    <asp:GridView ID="gridTP" runat="server" />
    <asp:GridView ID="gridTPD" runat="server" />
    <asp:GridView ID="gridTPST" runat="server" />
    <asp:GridView ID="gridUOM" runat="server" />
    <asp:HiddenField ID="hfUserName" runat="server" />
    <asp:HiddenField ID="hf_cxp_globalm" runat="server" />
    <asp:HiddenField ID="hf_fa_globalm" runat="server" />
    <asp:HiddenField ID="hf_fillall" runat="server" />
    <asp:HiddenField ID="hf_globalsearch" runat="server" />
    <asp:HiddenField ID="hf_is_globalm" runat="server" />
    <asp:HiddenField ID="hf_isf_globalm" runat="server" />
    <asp:HiddenField ID="hf_limit" runat="server" />
    <asp:HiddenField ID="hf_np_globalm" runat="server" />
    <asp:HiddenField ID="hf_start" runat="server" />
    <asp:Label ID="lblcount_CUM" runat="server" />
    <asp:Label ID="lblcount_CXP" runat="server" />
    <asp:Label ID="lblcount_EN" runat="server" />
    <asp:Label ID="lblcount_FA" runat="server" />
    <asp:Label ID="lblcount_IS" runat="server" />
    <asp:Label ID="lblcount_ISF" runat="server" />
    <asp:Label ID="lblcount_LO" runat="server" />
    <asp:Label ID="lblcount_NP" runat="server" />
    <asp:Label ID="lblcount_PA" runat="server" />
    <asp:Label ID="lblcount_PH" runat="server" />
    <asp:Label ID="lblcount_TP" runat="server" />
    <asp:Label ID="lblcount_TPD" runat="server" />
    <asp:Label ID="lblcount_TPST" runat="server" />
    <asp:Label ID="lblcount_UOM" runat="server" />
    <asp:Label ID="lblrecord" runat="server" />
    <asp:TextBox ID="txtSearchIdentifiers" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchMaterials %>" /> <asp:TextBox ID="txtSearchMaterials" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchNorms %>" /> <asp:TextBox ID="txtSearchNorms" runat="server" />
    <asp:HiddenField ID="rutaSistemaClientes" runat="server" />
    <asp:HiddenField ID="tenant" runat="server" />
</asp:Content>
