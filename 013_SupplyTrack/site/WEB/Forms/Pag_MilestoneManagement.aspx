<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MilestoneManagement" %>
<%-- Pag_MilestoneManagement (module 18): the milestones of a company's supplier's documents: pick the company, the
     supplier and the action (send approvals, create milestones, program them, or query them), Search; then the document
     type, the documents added and the milestones checked, Apply. --%>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpFields" runat="server"><ContentTemplate>
    <table>
        <tr><td><asp:Label ID="lblCompany" runat="server" /></td><td><input type="hidden" id="txtIdCompany" runat="server" />
            <asp:DropDownList ID="companyCombo" runat="server" AutoPostBack="true" OnSelectedIndexChanged="onIndexChanged_txtCompany" /></td></tr>
        <tr><td><asp:Label ID="lblProveedorCliente" runat="server" /></td><td><asp:DropDownList ID="comboSuppliers" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblDateIni" runat="server" /></td><td><asp:TextBox ID="txtFecOrdenIni" runat="server" />
            <dramcale:Calendar ID="CalendarFecOrdenIni" runat="server" />
            <asp:CompareValidator ID="compFechaOrdenInicial" runat="server" ControlToValidate="txtFecOrdenIni" Operator="DataTypeCheck" Type="Date" Text="*" />
            <ajax:MaskedEditExtender ID="meeOrderDate" runat="server" TargetControlID="txtFecOrdenIni" Mask="99/99/9999" MaskType="Date" />
            <ajax:MaskedEditValidator ID="MaskedEditValidatorOrderDate" runat="server" ControlExtender="meeOrderDate" ControlToValidate="txtFecOrdenIni" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblDateEnd" runat="server" /></td><td><asp:TextBox ID="txtFecOrdenFin" runat="server" />
            <dramcale:Calendar ID="CalendarFecOrdenFin" runat="server" />
            <asp:CompareValidator ID="CompareFecOrden" runat="server" ControlToValidate="txtFecOrdenFin" ControlToCompare="txtFecOrdenIni" Operator="GreaterThanEqual" Type="Date" Text="*" />
            <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtFecOrdenFin" Mask="99/99/9999" MaskType="Date" />
            <ajax:MaskedEditValidator ID="MaskedEditValidator1" runat="server" ControlExtender="MaskedEditExtender1" ControlToValidate="txtFecOrdenFin" Text="*" /></td></tr>
    </table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Action %>" /> <asp:RadioButtonList ID="radioActioninApply" runat="server" RepeatDirection="Horizontal">
        <asp:ListItem Value="SendApprovals" Text="<%$ Resources:SupplyTrack, SendApprovals %>" /><asp:ListItem Value="CreateMilestones" Text="<%$ Resources:SupplyTrack, CreateMilestones %>" /><asp:ListItem Value="ProgramMilestones" Text="<%$ Resources:SupplyTrack, ProgramMilestones %>" />
        <asp:ListItem Value="QueryMilestones" Text="<%$ Resources:SupplyTrack, QueryMilestones %>" /><asp:ListItem Value="QueryProgramMilestones" Text="<%$ Resources:SupplyTrack, QueryProgramMilestones %>" /><asp:ListItem Value="QueryMilestonesApprovals" Text="<%$ Resources:SupplyTrack, QueryMilestonesApprovals %>" />
    </asp:RadioButtonList>
    <asp:Button ID="btnSearch" runat="server" Text="<%$ Resources:SupplyTrack, Search %>" OnClick="btnSearch_Click" />
    <asp:Label ID="lblMensajesEntidad" runat="server" />
    <div id="divMilestones" runat="server" visible="false"><asp:Label ID="lblQueryMilestones" runat="server" />
        <asp:GridView ID="grdQueryMilestones" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="MilestoneCode" HeaderText="<%$ Resources:SupplyTrack, Code %>" /><asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundField DataField="DocumentNumber" HeaderText="<%$ Resources:SupplyTrack, DocumentNumber %>" /><asp:BoundField DataField="ExecutionDate" HeaderText="<%$ Resources:SupplyTrack, ExecutionDate %>" /><asp:BoundField DataField="Status" HeaderText="<%$ Resources:SupplyTrack, Status %>" /><asp:BoundField DataField="Responsible" HeaderText="<%$ Resources:SupplyTrack, Responsible %>" /></Columns></asp:GridView></div>
    <div id="divQueryProgrammed" runat="server" visible="false"><asp:Label ID="lblQueryMilestoneProgram" runat="server" />
        <asp:GridView ID="grdQueryConfigProgram" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="ConfigSource" HeaderText="<%$ Resources:SupplyTrack, Origin %>" /><asp:BoundField DataField="ConfigTarget" HeaderText="<%$ Resources:SupplyTrack, Destination %>" /><asp:BoundField DataField="Document" HeaderText="<%$ Resources:SupplyTrack, Document %>" /><asp:BoundField DataField="Type" HeaderText="<%$ Resources:SupplyTrack, Type %>" /><asp:BoundField DataField="ProgrammedDate" HeaderText="<%$ Resources:SupplyTrack, ProgrammedDate %>" /><asp:BoundField DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>" /></Columns></asp:GridView>
        <asp:CheckBox ID="chkGetInactiveProgrammed" runat="server" AutoPostBack="true" OnCheckedChanged="chkGetInactiveProgrammed_Changed" /></div>
    <div id="divQueryApproval" runat="server" visible="false"><asp:Label ID="lblQueryMilestoneApproval" runat="server" />
        <asp:GridView ID="grdQueryApproval" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="Document" HeaderText="<%$ Resources:SupplyTrack, Document %>" /><asp:BoundField DataField="Status" HeaderText="<%$ Resources:SupplyTrack, Status %>" /><asp:BoundField DataField="Reason" HeaderText="<%$ Resources:SupplyTrack, Reason %>" /><asp:BoundField DataField="CreatedDate" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" /><asp:BoundField DataField="LastReminder" HeaderText="<%$ Resources:SupplyTrack, LastReminder %>" /><asp:BoundField DataField="NextReminder" HeaderText="<%$ Resources:SupplyTrack, NextReminder %>" /><asp:BoundField DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>" /></Columns></asp:GridView>
        <asp:CheckBox ID="chkGetInactiveApprovals" runat="server" AutoPostBack="true" OnCheckedChanged="chkGetInactiveApproval_Changed" /></div>
    <div id="milestoneConfig" runat="server" visible="false"><asp:Label ID="lblmilestoneConfig" runat="server" />
        <asp:CheckBox ID="chkShowExceptions" runat="server" AutoPostBack="true" OnCheckedChanged="chkShowExceptions_Check" />
        <asp:Label ID="lblMilestoneChkBox" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MilestoneConfiguration %>" /> <asp:CheckBoxList ID="chkBoxMilestonesConfig" runat="server" />
        <asp:Label ID="lblMilestoneConfigMessages" runat="server" /></div>
    <div id="divconfigProgram" runat="server" visible="false"><asp:Label ID="lblmilestoneConfigProgram" runat="server" />
        <asp:GridView ID="grdConfigProgram" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:HiddenField ID="hdnIdConfigProgram" runat="server" Value='<%# Eval("IdMilestoneConfigProgram") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkRowProgram" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Origin %>"><ItemTemplate><asp:Label ID="lblSource" runat="server" Text='<%# Eval("ConfigSourceString") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Destination %>"><ItemTemplate><asp:Label ID="lblTarget" runat="server" Text='<%# Eval("ConfigTargetString") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblStartDate" runat="server" /><asp:TextBox ID="txtStartDate" runat="server" /><dramcale:Calendar ID="cldrStartDate" runat="server" DatePickerMode="true" TextBoxId="txtStartDate" />
        <asp:Label ID="lblMsjsGrid" runat="server" /></div>
    <asp:UpdatePanel ID="updGroups" runat="server"><ContentTemplate>
    <div id="documentsSearch" runat="server" visible="false"><asp:Label ID="lblDocs" runat="server" />
        <asp:RadioButtonList ID="radioDocTypes" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="docTypeChanged">
            <asp:ListItem Value="PurchaseOrder" Text="<%$ Resources:SupplyTrack, PurchaseOrder %>" /><asp:ListItem Value="PurchaseOrderRelease" Text="<%$ Resources:SupplyTrack, PurchaseOrderRelease %>" /><asp:ListItem Value="TransportDocument" Text="<%$ Resources:SupplyTrack, TransportDocument %>" />
        </asp:RadioButtonList>
        <asp:Label ID="lblAvilableDocs" runat="server" />
        <asp:ListBox ID="lstDocuments" runat="server" SelectionMode="Multiple" />
        <asp:Button ID="btnAddDocument" runat="server" Text="&gt;" OnClick="btnAddDocument_Click" />
        <asp:CustomValidator ID="custValAddDocument" runat="server" Text="*" />
        <asp:Button ID="btnDeleteDocument" runat="server" Text="&lt;" OnClick="btnDeleteDocument_Click" />
        <asp:CustomValidator ID="cutValDeleteDocument" runat="server" Text="*" />
        <asp:Label ID="lblAddedDocs" runat="server" />
        <asp:ListBox ID="lstAddedDocuments" runat="server" SelectionMode="Multiple" />
        <asp:Label ID="lblDocsMessage" runat="server" /></div>
    </ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnApply" runat="server" Text="<%$ Resources:SupplyTrack, Apply %>" OnClick="btnApply_Click" />
    <asp:Label ID="lblResults" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
