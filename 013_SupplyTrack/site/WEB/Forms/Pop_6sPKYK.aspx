<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_6sPKYK" ClientIDMode="AutoID" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="UserName" Src="~/WEB/UserControls/SupplyTrackAutoCompleteUserName.ascx" %>
<%@ Register TagPrefix="uc" TagName="UserNameList" Src="~/WEB/UserControls/SupplyTrackAutoCompleteUserNameList.ascx" %>
<%@ Register TagPrefix="uc" TagName="AutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptM" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblCause" runat="server" />
    <asp:Label ID="lblDescription" runat="server" />
    <asp:Label ID="lblCauseFactor" runat="server" />
    <asp:Label ID="lblInfo" runat="server" />
    <asp:UpdatePanel ID="pnlProcessSolution" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblProcessSolution" runat="server"><tr><td></td></tr></table>
    <%-- a case's processes: 0 id, 1 process, 2 occurrence, 3 impact, 4 risk, 5 owner, 6 parties, 7-10 the columns the code shows or hides by state --%>
    <asp:GridView ID="grdProcess" runat="server" AutoGenerateColumns="false" ShowFooter="true">
      <Columns>
        <asp:TemplateField><ItemTemplate><asp:Label ID="lblID" runat="server" Text='<%# Eval("IDCaseProcess") %>' /><asp:Button ID="btnAddSolution" Text="<%$ Resources:SupplyTrack, AddSolution %>" runat="server" CommandArgument='<%# Eval("IDCaseProcess") %>' OnCommand="btnAddSolution_Click" CausesValidation="false" /><input type="button" onclick='<%# "document.getElementById(\"" + hdfIDProcessDel.ClientID + "\").value=\"" + Eval("IDCaseProcess") + "\";dlgDeleteProcess.Open();" %>' /></ItemTemplate><FooterTemplate><asp:Button ID="btnSaveProcess" Text="<%$ Resources:SupplyTrack, SaveProcess %>" runat="server" OnClick="btnSaveProcess_Click" ValidationGroup="Process" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ProcessHeader %>"><ItemTemplate><%# Eval("DisplayNameSCMProcess") %></ItemTemplate><EditItemTemplate><asp:DropDownList ID="ddlProcess" runat="server" /><asp:CompareValidator ID="vldProcess" runat="server" ControlToValidate="ddlProcess" Operator="NotEqual" ValueToCompare="-1" ValidationGroup="Process" Text="*" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProcessHeader %>" /> <asp:DropDownList ID="ddlProcess" runat="server" /><asp:CompareValidator ID="vldProcess" runat="server" ControlToValidate="ddlProcess" Operator="NotEqual" ValueToCompare="-1" ValidationGroup="Process" Text="*" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OcurrenceProb %>"><ItemTemplate><%# Eval("DisplayNameOcurrenceProb") %></ItemTemplate><EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OcurrenceProb %>" /> <asp:DropDownList ID="ddlOccrrProb" runat="server" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OcurrenceProb %>" /> <asp:DropDownList ID="ddlOccrrProb" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Impact %>"><ItemTemplate><%# Eval("DisplayNameImpact") %></ItemTemplate><EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Impact %>" /> <asp:DropDownList ID="ddlImpact" runat="server" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Impact %>" /> <asp:DropDownList ID="ddlImpact" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Risk %>"><ItemTemplate><%# Eval("Risk") %></ItemTemplate><EditItemTemplate><asp:Image ID="imgSemaphore" runat="server" /></EditItemTemplate><FooterTemplate><asp:Image ID="imgSemaphore" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UserName %>"><ItemTemplate><%# Eval("UserName") %></ItemTemplate><EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProcessOwner %>" /> <uc:UserName ID="txtProceOw" runat="server" WebServiceType="User" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProcessOwner %>" /> <uc:UserName ID="txtProceOw" runat="server" WebServiceType="User" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Involved %>" /> <uc:UserNameList ID="AutoComInvolvedProcess" runat="server" /></ItemTemplate><EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Involved %>" /> <uc:UserNameList ID="AutoComInvolvedProcess" runat="server" Edit="true" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Involved %>" /> <uc:UserNameList ID="AutoComInvolvedProcess" runat="server" Edit="true" /></FooterTemplate></asp:TemplateField>
        <asp:BoundField DataField="Happened" HeaderText="<%$ Resources:SupplyTrack, ProcessHappened %>" />
        <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Affected %>" DataField="Afected" />
        <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Actor %>" DataField="Actor" />
        <asp:BoundField DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnNewProcess" Text="<%$ Resources:SupplyTrack, NewProcess %>" runat="server" OnClick="btnNewProcess_Click" CausesValidation="false" />
    <asp:Label ID="lblSolutionG" runat="server" />
    <table id="tblSolution" runat="server"><tr><td></td></tr></table>
    <%-- a process's solutions: 0 process, 1 solution, 2 waste, 3 charged to, 4 owner, 5 applied, 6 parties, 7 commands, 8 cost, 9 currency (8-9 once solved) --%>
    <asp:GridView ID="grdSolutions" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowEditing="btnEditSolution_Click" OnRowUpdating="btnUpdateSolution_Click" OnRowCancelingEdit="btnCancelSolution_Click">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ProcessHeader %>"><ItemTemplate><asp:HiddenField ID="hfdIDProcess" runat="server" Value='<%# Eval("IDCaseProcessSolution") %>' /><%# Eval("DisplayNameProcess") %></ItemTemplate><EditItemTemplate><asp:HiddenField ID="hfdIDProcess" runat="server" Value='<%# Eval("IDCaseProcessSolution") %>' /><%# Eval("DisplayNameProcess") %></EditItemTemplate><FooterTemplate><asp:HiddenField ID="hfdIDProcess" runat="server" /><asp:Label ID="lblSCMProcesFooter" runat="server" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Solution %>"><ItemTemplate><asp:Label ID="lblCaseSolution" runat="server" Text='<%# Eval("CaseSoutionDisplayName") %>' /></ItemTemplate><EditItemTemplate><uc:AutocompleteAdd ID="AutocompleteSolution" runat="server" WebServiceType="CaseSolution" AddValue="true" ValidGroup="Solution" OnSelect="AutocompleteSolution_Select" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Solution %>" /> <uc:AutocompleteAdd ID="AutocompleteSolution" runat="server" WebServiceType="CaseSolution" AddValue="true" ValidGroup="Solution" OnSelect="AutocompleteSolution_Select" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, WasteHeader %>"><ItemTemplate><asp:Label ID="lblWaste" runat="server" Text='<%# Eval("WasteDisplayName") %>' /></ItemTemplate><EditItemTemplate><uc:AutocompleteAdd ID="AutocompleteWaste" runat="server" WebServiceType="Waste" AddValue="true" ValidGroup="Solution" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Waste %>" /> <uc:AutocompleteAdd ID="AutocompleteWaste" runat="server" WebServiceType="Waste" AddValue="true" ValidGroup="Solution" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ChargeTo %>"><ItemTemplate><asp:Label ID="ChargeTo" runat="server" Text='<%# Eval("ChargeToUserName") %>' /></ItemTemplate><EditItemTemplate><uc:UserName ID="txtCharge" runat="server" WebServiceType="User" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ChargeTo %>" /> <uc:UserName ID="txtCharge" runat="server" WebServiceType="User" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ProcessOwner %>"><ItemTemplate><asp:Label ID="ProcessOwner" runat="server" Text='<%# Eval("OwnerUserName") %>' /></ItemTemplate><EditItemTemplate><uc:UserName ID="txtProcessOwner" runat="server" WebServiceType="User" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProcessOwner %>" /> <uc:UserName ID="txtProcessOwner" runat="server" WebServiceType="User" /></FooterTemplate></asp:TemplateField>
        <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, IsSolution %>" DataField="IsSolution" ReadOnly="true" />
        <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Involved %>" /> <uc:UserNameList ID="AutoComInvolvedSolution" runat="server" /></ItemTemplate><EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Involved %>" /> <uc:UserNameList ID="AutoComInvolvedSolution" runat="server" Edit="true" /></EditItemTemplate><FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Involved %>" /> <uc:UserNameList ID="AutoComInvolvedSolution" runat="server" Edit="true" /></FooterTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:Button ID="btnEditSolution" Text="<%$ Resources:SupplyTrack, EditSolution %>" runat="server" CommandName="Edit" CausesValidation="false" /><input type="button" onclick='<%# "document.getElementById(\"" + hdfIDSolutionDel.ClientID + "\").value=\"" + Eval("IDCaseProcessSolution") + "\";dlgDeleteSolution.Open();" %>' /></ItemTemplate><EditItemTemplate><asp:Button ID="btnUpdateSolution" Text="<%$ Resources:SupplyTrack, UpdateSolution %>" runat="server" CommandName="Update" ValidationGroup="Solution" /><asp:Button ID="btnCancelSolution" Text="<%$ Resources:SupplyTrack, CancelSolution %>" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate><FooterTemplate><asp:Button ID="btnSaveSolution" Text="<%$ Resources:SupplyTrack, SaveSolution %>" runat="server" OnClick="btnSaveSolution_Click" ValidationGroup="Solution" /></FooterTemplate></asp:TemplateField>
        <asp:BoundField DataField="Cost" ReadOnly="true" Visible="false" />
        <asp:BoundField DataField="Currency" ReadOnly="true" Visible="false" />
      </Columns>
    </asp:GridView>
    <asp:Button ID="btnUpdate" Text="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdate_Click" CausesValidation="false" />
    <asp:Button ID="btnCloseCase" Text="<%$ Resources:SupplyTrack, CloseCase %>" runat="server" OnClick="btnCloseCase_Click" CausesValidation="false" />
    <table id="tblCloseCase" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblTilteCloseCase" runat="server" />
    <div id="PaddingClosProcess" runat="server"></div>
    <table id="tblCloseProcess" runat="server"><tr><td>
    <%-- closing the case: did each process happen (rbtYes / rbtNo, its id in hfdIDProcess) --%>
    <asp:GridView ID="grdCloseProcess" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ProcessAffected %>"><ItemTemplate><asp:HiddenField ID="hfdIDProcess" runat="server" Value='<%# Eval("IDCaseProcess") %>' /><%# Eval("DisplayNameSCMProcess") %></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="DisplayNameOcurrenceProb" HeaderText="<%$ Resources:SupplyTrack, OcurrenceProb %>" />
        <asp:BoundField DataField="UserName" HeaderText="<%$ Resources:SupplyTrack, ProcessOwner %>" />
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ProcessHappened %>"><ItemTemplate><asp:RadioButton ID="rbtYes" runat="server" GroupName="Happened" Text="<%$ Resources:SupplyTrack, Yes %>" Checked="true" /><asp:RadioButton ID="rbtNo" runat="server" GroupName="Happened" Text="<%$ Resources:SupplyTrack, No %>" /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    </td></tr></table>
    <div id="paddingCloseSolution" runat="server"></div>
    <table id="tblCloseSolution" runat="server"><tr><td>
    <%-- the processes that happened, each with its solutions (grdCloseSolutionCost): applied (chkSolution) and at what cost (txtCost) --%>
    <asp:GridView ID="grdCloseSolution" runat="server" AutoGenerateColumns="false">
      <Columns>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, ProcessAffected %>"><ItemTemplate><asp:HiddenField ID="hfdIDProcess" runat="server" Value='<%# Eval("IDCaseProcess") %>' /><%# Eval("DisplayNameSCMProcess") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SolutionsApplied %>"><ItemTemplate>
          <asp:GridView ID="grdCloseSolutionCost" runat="server" AutoGenerateColumns="false">
            <Columns>
              <asp:TemplateField><ItemTemplate><asp:HiddenField ID="hfdIDProcess" runat="server" Value='<%# Eval("IDCaseProcessSolution") %>' /><asp:CheckBox ID="chkSolution" runat="server" AutoPostBack="true" OnCheckedChanged="chkSolution_CheckedChanged" /></ItemTemplate></asp:TemplateField>
              <asp:BoundField DataField="CaseSoutionDisplayName" HeaderText="<%$ Resources:SupplyTrack, Solution %>" />
              <asp:BoundField DataField="WasteDisplayName" HeaderText="<%$ Resources:SupplyTrack, Waste %>" />
              <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Cost %>"><ItemTemplate><asp:TextBox ID="txtCost" runat="server" Enabled="false" /><asp:RequiredFieldValidator ID="rfvRequiredQty" runat="server" ControlToValidate="txtCost" Enabled="false" ValidationGroup="CloseCase" Text="*" /></ItemTemplate></asp:TemplateField>
            </Columns>
          </asp:GridView>
        </ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
    </td></tr></table>
    <asp:Label ID="lblExceptions" runat="server" />
    <asp:Button ID="btnBack" Text="<%$ Resources:SupplyTrack, Back %>" runat="server" OnClick="btnBack_Click" />
    <asp:Button ID="btnNext" Text="<%$ Resources:SupplyTrack, Next %>" runat="server" OnClick="btnNext_Click" CausesValidation="false" />
    <asp:Button ID="btnFinish" Text="<%$ Resources:SupplyTrack, Finish %>" runat="server" OnClick="btnFinish_Click" ValidationGroup="CloseCase" />
    <table id="tblCloseCaseSolved" runat="server"><tr><td></td></tr></table>
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <asp:HiddenField ID="hdfIDProcessDel" runat="server" />
    <dramwind:Dialog ID="dlgDeleteProcess" runat="server">
        <asp:Button ID="btnDeleteProcess" Text="<%$ Resources:SupplyTrack, DeleteProcess %>" runat="server" OnCommand="btnDeleteProcess_Click" CausesValidation="false" />
        <asp:Button ID="ClosePro" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" CausesValidation="false" OnClientClick="dlgDeleteProcess.Close(); return false;" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgAlertProcessSol" runat="server" />
    <asp:HiddenField ID="hdfIDSolutionDel" runat="server" Value="0" />
    <dramwind:Dialog ID="dlgDeleteSolution" runat="server">
        <asp:Button ID="btnDeleteSolution" Text="<%$ Resources:SupplyTrack, DeleteSolution %>" runat="server" OnClick="btnDeleteSolution_Click" CausesValidation="false" />
        <asp:Button ID="CloseSol" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" CausesValidation="false" OnClientClick="dlgDeleteSolution.Close(); return false;" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgUserInvalid" runat="server" />
    <asp:Label ID="lblInfoUser" runat="server" />
</asp:Content>
