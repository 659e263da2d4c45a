<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ViewExceptions" %>
<%-- Pop_ViewExceptions (module 18): the exceptions of a document (?IdDocument=N&DocType=X, from the release page): listed (with ?Id=N&IdException=N the one exception; columns 11 and 14: the 6s PKYK button and the
     edit action), a row's cause, causative and entity edited. --%>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <input type="button" id="bNew" value="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <table><tr id="trMsgeAdvMilestoneConfig" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMsgeAdvMilestoneConfig" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblExceptionDocument" runat="server" />
    <asp:Label ID="lblRelatedTo" runat="server" />
    <asp:Label ID="lblDocument" runat="server" />
    <asp:GridView ID="grdExceptions" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdExceptions_RowDataBound"
        OnRowEditing="grdException_RowEditing" OnRowUpdating="grdException_RowUpdating" OnRowCancelingEdit="grdException_RowCancelingEdit" OnSelectedIndexChanging="grdException_SelectedIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Exception %>"><ItemTemplate><asp:Image ID="ExceptionStatus" runat="server" /><asp:Label ID="lblException" runat="server" style="display:none" Text='<%# Eval("IdException") %>' /><asp:Label ID="lblGUID" runat="server" style="display:none" Text='<%# Eval("GUIDString") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lblException" runat="server" style="display:none" Text='<%# Eval("IdException") %>' /><asp:Label ID="lblGUID" runat="server" style="display:none" Text='<%# Eval("GUIDString") %>' /></EditItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Fecha" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><%# Eval("Description") %></ItemTemplate>
                <EditItemTemplate><asp:HiddenField ID="hdfIdCausa" runat="server" Value='<%# Eval("IdCausa") %>' /><asp:DropDownList ID="ddlCausa" runat="server" />
                    <asp:HiddenField ID="hdfIdFactorActor" runat="server" Value='<%# Eval("IdFactorActor") %>' /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="ddlCausaFactor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="OnSelectedIndexChanged_ddlCausaFactor" />
                    <asp:HiddenField ID="hdfIdFactorUser" runat="server" Value='<%# Eval("IdFactorUser") %>' /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CausativeUser %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtUserFactor" runat="server" OnSelect="txtUserFactor_SelectedIndexChanged" WebServiceType="UsersUserName" />
                    <asp:HiddenField ID="hdfIdFactorEntity" runat="server" Value='<%# Eval("IdFactorEntity") %>' /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CausativeEntity %>" /> <asp:DropDownList ID="ddlEntityFactor" runat="server" /></EditItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Observaciones" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Observations %>" />
            <asp:BoundField DataField="Status" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Critical %>"><ItemTemplate><%# GetGlobalResourceObject("SupplyTrack", true.Equals(Eval("Critico")) ? "Yes" : "No") %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Actor" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Actor %>" />
            <asp:BoundField DataField="Login" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, User %>" />
            <asp:BoundField DataField="CreatedBy" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, Createdby %>" />
            <asp:BoundField DataField="DisputeReason" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, DisputeReason %>" />
            <asp:BoundField DataField="ReviewComment" ReadOnly="true" HeaderText="<%$ Resources:SupplyTrack, ReviewComment %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SixSPKYK %>"><ItemTemplate><input type="button" id="btnPKYK" value="PKYK" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, View %>"><ItemTemplate><input type="button" id="lnkView" value="<%$ Resources:SupplyTrack, View %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Dispute %>"><ItemTemplate><input type="button" id="lnkViewDispute" value="<%$ Resources:SupplyTrack, View %>" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:CommandField ShowEditButton="true" HeaderText="<%$ Resources:SupplyTrack, Action %>" EditText="<%$ Resources:SupplyTrack, Edit %>" UpdateText="<%$ Resources:SupplyTrack, Update %>" CancelText="<%$ Resources:SupplyTrack, Cancel %>" />
        </Columns>
    </asp:GridView>
    <%-- "Nuevo" (bNew) calls openException___Page(): it shows the new exception of the popup's document (its cause, cause factor,
         observations, critical), which Save raises and lists (Pop_ViewExceptions.NewException.cs). --%>
    <asp:Panel ID="pnlNewException" runat="server" style="display:none" OnLoad="pnlNewException_Load">
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddlNewCausa" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="ddlNewCausaFactor" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Observations %>" /> <asp:TextBox ID="txtNewObservations" runat="server" TextMode="MultiLine" />
        <asp:CheckBox ID="chkNewCritical" runat="server" Text="<%$ Resources:SupplyTrack, Critical %>" />
        <asp:Button ID="btnSaveException" runat="server" Text="<%$ Resources:SupplyTrack, Save %>" OnClick="btnSaveException_Click" />
        <asp:Label ID="lblNewExceptionMessage" runat="server" Visible="false" Text="<%$ Resources:SupplyTrack, RequiredFieldsHaveNoValue %>" />
    </asp:Panel>
    <script type="text/javascript">window['openException_<%= ClientID %>'] = function () { document.getElementById('<%= pnlNewException.ClientID %>').style.display = ''; };</script>
    <%-- ReloadGrid: the dispute form (Pag_ExceptionDispute) calls it on its opener once a dispute is saved: the list is read again. --%>
    <script type="text/javascript">function ReloadGrid() { window.location.href = window.location.href; }</script>
</asp:Content>
