<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchDataMassLoading" %>
<%-- Pag_SearchDataMassLoading (module 24): the processing files of the mass loading found by process type, company,
     size, uploader, status and modification time, with their counters; a row opens the file in Pag_DataMassLoading. --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" EnablePageMethods="true" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="BtnNew_Onclick" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="BtnClear_OnClick" />
    <asp:UpdatePanel ID="udpFilter" runat="server"><ContentTemplate>
        <asp:Label ID="lblProcessType" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProcessType %>" /> <asp:DropDownList ID="ddlProcessType" runat="server" AppendDataBoundItems="true" DataTextField="ProcessParentDescription" DataValueField="IdProcessParent">
            <asp:ListItem Value="-1" Text="" />
        </asp:DropDownList>
        <asp:Label ID="lblCompany" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Companies %>" /> <asp:DropDownList ID="ddlCompanies" runat="server" AppendDataBoundItems="true" DataTextField="Value" DataValueField="Key">
            <asp:ListItem Value="-1" Text="" />
        </asp:DropDownList>
        <asp:Label ID="lblDataLengthKB" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DataLengthFrom %>" /> <asp:TextBox ID="txtDataLengthFrom" runat="server" />
        <asp:Label ID="lblTo" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DataLengthTo %>" /> <asp:TextBox ID="txtDataLengthTo" runat="server" />
        <asp:Label ID="lblUploaderUser" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UploaderUser %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtUploaderUser" runat="server" WebServiceType="UsersUserName" />
        <asp:Label ID="lblStatus" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Completed %>" /> <asp:CheckBox ID="chkCompleted" runat="server" Checked="true" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Processing %>" /> <asp:CheckBox ID="chkProcessing" runat="server" Checked="true" />
        <asp:Label ID="lblModificationTime" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, From %>" /> <asp:TextBox ID="textboxFrom" runat="server" />
        <ajax:MaskedEditExtender ID="mask" runat="server" TargetControlID="textboxFrom" Mask="99/99/9999" MaskType="Date" />
        <dramcale:Calendar ID="dtpModifTimeFrom" runat="server" DatePickerMode="true" TextBoxId="textboxFrom" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
        <asp:CustomValidator ID="validator" runat="server" Text="*" />
        <asp:Label ID="Label1" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="textboxTo" runat="server" />
        <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="textboxTo" Mask="99/99/9999" MaskType="Date" />
        <dramcale:Calendar ID="dtpModifTimeTo" runat="server" DatePickerMode="true" TextBoxId="textboxTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
        <asp:CustomValidator ID="CustomValidator1" runat="server" Text="*" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Paused %>" /> <asp:CheckBox ID="chkPaused" runat="server" Checked="true" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Queued %>" /> <asp:CheckBox ID="chkQueued" runat="server" Checked="true" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotStarted %>" /> <asp:CheckBox ID="chkNotStarted" runat="server" Checked="true" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cancelled %>" /> <asp:CheckBox ID="chkCancelled" runat="server" />
        <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="Search_Click" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpGrid" runat="server"><ContentTemplate>
        <asp:Label ID="lblrecords" runat="server" />
        <asp:GridView ID="grdProcessingFiles" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyNames="IdProcessingFile"
            OnPageIndexChanging="grdProcessingFiles_PageIndexChanging">
            <Columns>
                <asp:HyperLinkField HeaderText="<%$ Resources:SupplyTrack, Number %>" DataTextField="IdProcessingFile" DataNavigateUrlFields="IdProcessingFile,IdTableByProcessType"
                    DataNavigateUrlFormatString="~/WEB/forms/Pag_DataMassLoading.aspx?IdProcessingFile={0}&amp;idTableXProcessType={1}" />
                <asp:BoundField DataField="ProcessType" HeaderText="<%$ Resources:SupplyTrack, ProcessType %>" />
                <asp:BoundField DataField="Company" HeaderText="<%$ Resources:SupplyTrack, Company %>" />
                <asp:BoundField DataField="UploaderUser" HeaderText="<%$ Resources:SupplyTrack, User %>" />
                <asp:BoundField DataField="ProcessStatusDescription" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
                <asp:BoundField DataField="TotalRecords" HeaderText="<%$ Resources:SupplyTrack, TotalRecords %>" />
                <asp:BoundField DataField="ProcessedRecords" HeaderText="<%$ Resources:SupplyTrack, ProcessedRecords %>" />
                <asp:BoundField DataField="Hits" HeaderText="<%$ Resources:SupplyTrack, Successful %>" />
                <asp:BoundField DataField="Fails" HeaderText="<%$ Resources:SupplyTrack, Failed %>" />
                <asp:BoundField DataField="LastModificationDateUTC" HeaderText="<%$ Resources:SupplyTrack, ModifiedDate %>" />
            </Columns>
        </asp:GridView>
    </ContentTemplate></asp:UpdatePanel>
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
