<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_GeneralSettings" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_GeneralSettings (module 25): the number sequences of the company: pedimento numbers and references, invoices,
     movement notices, lists of documents, cargo orders and traffic numbers (by office and operation type). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scm1" runat="server" />
    <asp:UpdatePanel ID="pnlGeneral" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <input type="hidden" id="hdnValuePN" runat="server" />
    <input type="hidden" id="hdnValuePR" runat="server" />
    <input type="hidden" id="hdnValueFD" runat="server" value="0" />
    <table><tr id="PedimentoNum" runat="server"><td></td></tr></table>
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <table><tr id="trPedimentoNum" runat="server"><td></td></tr></table>
    <div id="lblSecPedimentoNumber" runat="server"></div>
    <input type="hidden" id="txtShowPedimentosNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pedimento_Number %>" /> <asp:RadioButtonList ID="rblPedimentoNumber" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblPedimentoNumber_IndexChanged"><asp:ListItem Value="true" Text="<%$ Resources:SupplyTrack, NumeroPedimento_DML %>" /><asp:ListItem Value="false" Selected="True" Text="<%$ Resources:SupplyTrack, NumeroPedimento_Sequence %>" /></asp:RadioButtonList>
    <asp:Label ID="lblPatentPN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:DropDownList ID="ddlPatentPN" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPatentPN_SelectedIndexChanged" />
    <asp:RequiredFieldValidator ID="rfvddlPatentPN" runat="server" ControlToValidate="ddlPatentPN" ValidationGroup="PN" InitialValue="-1" Text="*" />
    <asp:Label ID="lblCustomsPN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customs %>" /> <asp:DropDownList ID="ddlCustomsPN" runat="server" OnSelectedIndexChanged="ddlCustomsPN_SelectedIndexChanged" />
    <asp:Label ID="lblSequenceLengthPN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SequenceLength %>" /> <asp:TextBox ID="txtSequenceLengthPN" runat="server" />
    <asp:RegularExpressionValidator ID="regSequenceLengthPN" runat="server" ControlToValidate="txtSequenceLengthPN" ValidationGroup="PN" ValidationExpression="\d+" Text="*" />
    <asp:RequiredFieldValidator ID="rfvregSequenceLengthPN" runat="server" ControlToValidate="txtSequenceLengthPN" ValidationGroup="PN" Text="*" />
    <asp:Label ID="lblPrefixPN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Prefix %>" /> <asp:TextBox ID="txtPrefixPN" runat="server" />
    <asp:RegularExpressionValidator ID="RegPrefixPN" runat="server" ControlToValidate="txtPrefixPN" ValidationGroup="PN" ValidationExpression="[\w-]*" Text="*" />
    <asp:Label ID="lblInitialValuePN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialValue %>" /> <asp:TextBox ID="txtInitialValuePN" runat="server" />
    <asp:RegularExpressionValidator ID="RegInitialValuePN" runat="server" ControlToValidate="txtInitialValuePN" ValidationGroup="PN" ValidationExpression="\d*" Text="*" />
    <asp:Label ID="lblErrorPN" runat="server" />
    <asp:CustomValidator ID="custPN" runat="server" />
    <asp:Button ID="btnApplyPN" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="PN" OnClick="btnApplyPN_OnClick" />
    <asp:GridView ID="grdPedimentoNumber" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPedimentoNumber_RowDataBound" OnRowCommand="grdPedimentoNumber_RowCommand" OnPageIndexChanging="grdPedimentoNumber_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Prefix %>"><ItemTemplate><asp:LinkButton ID="grdlblSelectPN" runat="server" CommandName="SelectPN" CommandArgument='<%# Eval("IdPedimentoNumberPattern") %>' Text='<%# Eval("UseDML").Equals(true) ? GetGlobalResourceObject("SupplyTrack", "NumeroPedimento_DML") : Eval("Prefix") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="SecuenceLength" HeaderText="<%$ Resources:SupplyTrack, SequenceLength %>" />
            <asp:BoundField DataField="InitialValue" HeaderText="<%$ Resources:SupplyTrack, InitialValue %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, UsesDML %>"><ItemTemplate><%# GetGlobalResourceObject("SupplyTrack", Eval("UseDML").Equals(true) ? "Yes" : "No") %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="grdbtnDeletePN" runat="server" CommandName="DeletePN" CommandArgument='<%# Eval("IdPedimentoNumberPattern") %>' Text="X" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <table><tr id="PedimentoRef" runat="server"><td></td></tr></table>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <table><tr id="trPedimentoRef" runat="server"><td></td></tr></table>
    <div id="lblSecPedimentosReference" runat="server"></div>
    <input type="hidden" id="txtShowPedimentosReference" runat="server" />
    <asp:Label ID="lblPatentPR" runat="server" />
    <asp:DropDownList ID="ddlPatentPR" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPatentPR_SelectedIndexChanged" />
    <asp:RequiredFieldValidator ID="rfvddlPatentPR" runat="server" ControlToValidate="ddlPatentPR" ValidationGroup="PR" InitialValue="-1" Text="*" />
    <asp:Label ID="lblCustomPR" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customs %>" /> <asp:DropDownList ID="ddlCustomsPR" runat="server" OnSelectedIndexChanged="ddlCustomsPR_SelectedIndexChanged" />
    <asp:Label ID="lblSequenceLengthPR" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SequenceLength %>" /> <asp:TextBox ID="txtSequenceLengthPR" runat="server" />
    <asp:RegularExpressionValidator ID="RegSequenceLengthPR" runat="server" ControlToValidate="txtSequenceLengthPR" ValidationGroup="PR" ValidationExpression="\d+" Text="*" />
    <asp:RequiredFieldValidator ID="rfvRegSequenceLengthPR" runat="server" ControlToValidate="txtSequenceLengthPR" ValidationGroup="PR" Text="*" />
    <asp:Label ID="lblPrefixPR" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Prefix %>" /> <asp:TextBox ID="txtPrefixPR" runat="server" />
    <asp:RegularExpressionValidator ID="RegPrefixPR" runat="server" ControlToValidate="txtPrefixPR" ValidationGroup="PR" ValidationExpression="[\w-]*" Text="*" />
    <asp:Label ID="lblInitialValuePR" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialValue %>" /> <asp:TextBox ID="txtInitialValuePR" runat="server" />
    <asp:RegularExpressionValidator ID="RegInitialValuePR" runat="server" ControlToValidate="txtInitialValuePR" ValidationGroup="PR" ValidationExpression="\d*" Text="*" />
    <asp:Label ID="lblErrorPR" runat="server" />
    <asp:CustomValidator ID="custPR" runat="server" />
    <asp:Button ID="btnApplyPR" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="PR" OnClick="btnApplyPR_OnClick" />
    <asp:GridView ID="grdPedimentoReference" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPedimentoReference_RowDataBound" OnRowCommand="grdPedimentoReference_RowCommand" OnPageIndexChanging="grdPedimentoReference_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Prefix %>"><ItemTemplate><asp:LinkButton ID="grdlblSelectPR" runat="server" CommandName="SelectPR" CommandArgument='<%# Eval("IdPedimentoNumberPattern") %>' Text='<%# Eval("Prefix") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="SecuenceLength" HeaderText="<%$ Resources:SupplyTrack, SequenceLength %>" />
            <asp:BoundField DataField="InitialValue" HeaderText="<%$ Resources:SupplyTrack, InitialValue %>" />
            <asp:TemplateField><ItemTemplate><asp:Button ID="grdbtnDeletePR" runat="server" CommandName="DeletePR" CommandArgument='<%# Eval("IdPedimentoNumberPattern") %>' Text="X" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <table><tr id="tr1111" runat="server"><td></td></tr></table>
    <table id="tblInvoiceSequence" runat="server"><tr><td></td></tr></table>
    <table><tr id="tr2" runat="server"><td></td></tr></table>
    <div id="lblSecInvoiceSequence" runat="server"></div>
    <input type="hidden" id="txtShowInvoiceSequence" runat="server" />
    <table><tr id="Tr3" runat="server"><td></td></tr></table>
    <table><tr id="Tr4" runat="server"><td></td></tr></table>
    <asp:Label ID="lblMaterialType" runat="server" />
    <asp:DropDownList ID="ddlMaterialType" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ddlMaterialType" ValidationGroup="IN" InitialValue="-1" Text="*" />
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rblOperationType" runat="server"><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Purchase %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Sale %>" /></asp:RadioButtonList>
    <table><tr id="Tr5" runat="server"><td></td></tr></table>
    <table><tr id="Tr6" runat="server"><td></td></tr></table>
    <asp:Label ID="lblSequenceLengthIN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SequenceLength %>" /> <asp:TextBox ID="txtSequenceLengthIN" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtSequenceLengthIN" ValidationGroup="IN" ValidationExpression="\d+" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtSequenceLengthIN" ValidationGroup="IN" Text="*" />
    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtSequenceLengthIN" ValidationGroup="IN" Operator="DataTypeCheck" Type="Integer" Text="*" />
    <asp:Label ID="lblPrefixIN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Prefix %>" /> <asp:TextBox ID="txtPrefixIN" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtPrefixIN" ValidationGroup="IN" ValidationExpression="[\w-]*" Text="*" />
    <asp:Label ID="lblInitialValueIN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialValue %>" /> <asp:TextBox ID="txtInitialValueIN" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtInitialValueIN" ValidationGroup="IN" ValidationExpression="\d*" Text="*" />
    <table><tr id="Tr7" runat="server"><td></td></tr></table>
    <asp:Label ID="lblActiveIN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActiveIN" runat="server" />
    <table><tr id="Tr10" runat="server"><td></td></tr></table>
    <asp:Label ID="lblENLegend" runat="server" />
    <asp:Label ID="lblESLegend" runat="server" />
    <table><tr id="Tr11" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegendEnglish %>" /> <asp:TextBox ID="txtENLegend" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LegendSpanish %>" /> <asp:TextBox ID="txtESLegend" runat="server" />
    <asp:HiddenField ID="hdnIdInvoiceNumberPattern" runat="server" Value="-1" />
    <asp:Label ID="lblErrorIN" runat="server" />
    <asp:CustomValidator ID="CustomValidator1" runat="server" Text="*" />
    <table><tr id="Tr8" runat="server"><td></td></tr></table>
    <asp:Button ID="btnApplyInvoiceSequence" Text="<%$ Resources:SupplyTrack, ApplyInvoiceSequence %>" runat="server" ValidationGroup="IN" OnClick="btnApplyIN_OnClick" />
    <asp:Button ID="btnNewInvoiceSequence" Text="<%$ Resources:SupplyTrack, NewInvoiceSequence %>" runat="server" OnClick="btnNewIN_OnClick" />
    <table><tr id="Tr9" runat="server"><td></td></tr></table>
    <obougrid:Grid ID="grdInvoiceSequenceResults" runat="server">
      <Columns>
        <obougrid:Column DataField="IdInvoiceNumberPattern" HeaderText="<%$ Resources:SupplyTrack, Select %>"><TemplateSettings TemplateId="tplSelect" /></obougrid:Column>
        <obougrid:Column DataField="PatternPrefix" HeaderText="<%$ Resources:SupplyTrack, Prefix %>" />
        <obougrid:Column DataField="Length" HeaderText="<%$ Resources:SupplyTrack, Length %>" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, StartNumber %>" DataField="StartNumber" />
        <obougrid:Column DataField="OperationType" HeaderText="<%$ Resources:SupplyTrack, OperationType %>"><TemplateSettings TemplateId="tplOperationType" /></obougrid:Column>
        <obougrid:Column DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>"><TemplateSettings TemplateId="tplActive" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplSelect" runat="server"><Template><asp:LinkButton ID="lkbSelectIN" Text="<%$ Resources:SupplyTrack, Select %>" runat="server" OnCommand="grdInvoiceSequence_SelectRow" CommandArgument='<%# Container.Value %>' /><asp:LinkButton ID="lkbDeleteIN" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnCommand="grdInvoiceSequence_DeleteRow" CommandArgument='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplOperationType" runat="server"><Template><%# GetGlobalResourceObject("SupplyTrack", Container.Value == "1" ? "Purchase" : "Sale") %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplActive" runat="server"><Template><%# GetGlobalResourceObject("SupplyTrack", Container.Value == "True" ? "Yes" : "No") %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <obougrid:GridTemplate ID="tplDelete" runat="server" />
    <table><tr id="SequenceMovementNotice" runat="server"><td></td></tr></table>
    <table id="Table3" runat="server"><tr><td></td></tr></table>
    <table><tr id="tr1" runat="server"><td></td></tr></table>
    <div id="lblSubtitleMovementNotice" runat="server"></div>
    <input type="hidden" id="txtMovementNotice" runat="server" />
    <asp:TextBox ID="txtSequenceMovN" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtSequenceMovN" ValidationGroup="MovN" ValidationExpression="\d+" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtSequenceMovN" ValidationGroup="MovN" Text="*" />
    <asp:Label ID="lblPrefixMovN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Prefix %>" /> <asp:TextBox ID="txtPrefixMovN" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="txtPrefixMovN" ValidationGroup="MovN" ValidationExpression="\d+" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtPrefixMovN" ValidationGroup="MovN" Text="*" />
    <asp:Label ID="lblInitialValueMovN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialValue %>" /> <asp:TextBox ID="txtInitialValueMovN" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator6" runat="server" ControlToValidate="txtInitialValueMovN" ValidationGroup="MovN" ValidationExpression="\d*" Text="*" />
    <asp:Button ID="btnMovementNotice" Text="<%$ Resources:SupplyTrack, MovementNotice %>" runat="server" ValidationGroup="MovN" OnClick="btnApplyMovementNoticeNumberPattern_OnClick" />
    <table><tr id="FoliosDoc" runat="server"><td></td></tr></table>
    <table id="Table4" runat="server"><tr><td></td></tr></table>
    <table><tr id="tr13" runat="server"><td></td></tr></table>
    <div id="lblSecFoliosDoc" runat="server"></div>
    <input type="hidden" id="txtShowFoliosDoc" runat="server" />
    <table><tr id="Tr14" runat="server"><td></td></tr></table>
    <table><tr id="Tr15" runat="server"><td></td></tr></table>
    <asp:Label ID="lblPatenteFD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:DropDownList ID="ddlPatentFD" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPatentFD_SelectedIndexChanged" />
    <asp:RequiredFieldValidator ID="rfvddlPatenteFD" runat="server" ControlToValidate="ddlPatentFD" ValidationGroup="FD" InitialValue="-1" Text="*" />
    <asp:Label ID="lblCustomFD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customs %>" /> <asp:DropDownList ID="ddlCustomsFD" runat="server" OnSelectedIndexChanged="ddlCustomsFD_SelectedIndexChanged" />
    <asp:Label ID="lblCAAT" runat="server" />
    CAAT <asp:TextBox ID="txtCAAT" runat="server" />
    <table><tr id="Tr16" runat="server"><td></td></tr></table>
    <table><tr id="Tr17" runat="server"><td></td></tr></table>
    <asp:Label ID="lblSequenceLengthFD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SequenceLength %>" /> <asp:TextBox ID="txtSequenceLengthFD" runat="server" />
    <asp:RegularExpressionValidator ID="RegSequenceLengthFD" runat="server" ControlToValidate="txtSequenceLengthFD" ValidationGroup="FD" ValidationExpression="\d+" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtSequenceLengthFD" ValidationGroup="FD" Text="*" />
    <asp:Label ID="lblPrefixFD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Prefix %>" /> <asp:TextBox ID="txtPrefixFD" runat="server" />
    <asp:RegularExpressionValidator ID="RegPrefixFD" runat="server" ControlToValidate="txtPrefixFD" ValidationGroup="FD" ValidationExpression="[\w-]*" Text="*" />
    <asp:Label ID="lblInitialValueFD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialValue %>" /> <asp:TextBox ID="txtInitialValueFD" runat="server" />
    <asp:RegularExpressionValidator ID="RegInitialValueFD" runat="server" ControlToValidate="txtInitialValueFD" ValidationGroup="FD" ValidationExpression="\d*" Text="*" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="cbActiveFD" runat="server" />
    <table><tr id="Tr18" runat="server"><td></td></tr></table>
    <asp:Label ID="lblErrorFD" runat="server" />
    <asp:CustomValidator ID="custFD" runat="server" Text="*" />
    <table><tr id="Tr19" runat="server"><td></td></tr></table>
    <asp:Button ID="btnApplyFD" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="FD" OnClick="btnApplyFD_OnClick" />
    <table><tr id="Tr20" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdFolioDocuments" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdFolioDocuments_RowDataBound" OnRowCommand="grdFolioDocuments_RowCommand" OnPageIndexChanging="grdFolioDocuments_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Prefix %>"><ItemTemplate><asp:LinkButton ID="grdlblSelectFD" runat="server" CommandName="SelectFD" CommandArgument='<%# Eval("IdListDocNumberPattern") %>' Text='<%# Eval("Prefix") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="CAAT" HeaderText="<%$ Resources:SupplyTrack, CAAT %>" />
            <asp:BoundField DataField="SequenceLength" HeaderText="<%$ Resources:SupplyTrack, SequenceLength %>" />
            <asp:BoundField DataField="InitialValue" HeaderText="<%$ Resources:SupplyTrack, InitialValue %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>"><ItemTemplate><asp:CheckBox ID="cbActiveLD" runat="server" Enabled="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="grdbtnDeleteFD" runat="server" CommandName="DeleteFD" CommandArgument='<%# Eval("IdListDocNumberPattern") %>' Text="X" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <table><tr id="lblSecFoliosCargoOrder" runat="server"><td></td></tr></table>
    <table id="Table6" runat="server"><tr><td></td></tr></table>
    <table><tr id="tr23" runat="server"><td></td></tr></table>
    <div id="lblCargoOrderNumber" runat="server"></div>
    <input type="hidden" id="txtCargoOrderNumber" runat="server" />
    <asp:UpdatePanel ID="updCargoOrderNumber" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table><tr id="Tr24" runat="server"><td></td></tr></table>
    <asp:Label ID="Label2" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Office %>" /> <asp:TextBox ID="txtOfficeLocationCO" runat="server" />
    <input type="hidden" id="txtIdOfficeLocationCO" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtOfficeLocationCO" ValidationGroup="CO" Text="*" />
    <asp:Label ID="lblOperationTypeCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rblOperationTypeCO" runat="server"><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Label ID="lblSequenceLengthCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SequenceLength %>" /> <asp:TextBox ID="txtSequenceLengthCO" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtSequenceLengthCO" ValidationGroup="CO" Text="*" />
    <table><tr id="Tr25" runat="server"><td></td></tr></table>
    <asp:Label ID="lblPrefixCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Prefix %>" /> <asp:TextBox ID="txtPrefixCO" runat="server" />
    <asp:Label ID="lblInitialValueCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialValue %>" /> <asp:TextBox ID="txtInitialValueCO" runat="server" />
    <asp:Label ID="lblActiveCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActiveCO" runat="server" />
    <asp:Label ID="lblMsgCO" runat="server" />
    <asp:Label ID="lblErrorCO" runat="server" />
    <asp:CustomValidator ID="CustomValidator3" runat="server" Text="*" />
    <table><tr id="Tr26" runat="server"><td></td></tr></table>
    <asp:Button ID="btnApplyCO" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="CO" OnClick="btnApplyCO_OnClick" />
    <table><tr id="Tr27" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdCargoOrder" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdCargoOrder_RowDataBound" OnRowCommand="grdCargoOrder_RowCommand" OnPageIndexChanging="grdCargoOrder_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Prefix %>"><ItemTemplate><asp:LinkButton ID="lkbSelectCO" runat="server" CommandName="SelectCO" CommandArgument='<%# Eval("IdCargoOrderNumberPattern") %>' Text='<%# Eval("Prefix") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="OperationType" HeaderText="<%$ Resources:SupplyTrack, OperationType %>" />
            <asp:BoundField DataField="SequenceLength" HeaderText="<%$ Resources:SupplyTrack, SequenceLength %>" />
            <asp:BoundField DataField="InitialValue" HeaderText="<%$ Resources:SupplyTrack, InitialValue %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>"><ItemTemplate><asp:CheckBox ID="cbActiveCO" runat="server" Enabled="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="lkbDeleteCO" runat="server" CommandName="DeleteCO" CommandArgument='<%# Eval("IdCargoOrderNumberPattern") %>' Text="X" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <table><tr id="lblSecTraficoNumber" runat="server"><td></td></tr></table>
    <table id="Table7" runat="server"><tr><td></td></tr></table>
    <table><tr id="tr31" runat="server"><td></td></tr></table>
    <div id="lblTraficoNumber" runat="server"></div>
    <input type="hidden" id="txtTraficoNumber" runat="server" />
    <table><tr id="Tr32" runat="server"><td></td></tr></table>
    <asp:Label ID="lblCustomsBroker" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Office %>" /> <asp:TextBox ID="txtOfficeTrafico" runat="server" />
    <input type="hidden" id="hdnIdOfficeTrafico" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredOffice" runat="server" ControlToValidate="txtOfficeTrafico" ValidationGroup="Trafico" Text="*" />
    <asp:Label ID="lblOperationTypeTrafico" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rblOperationTypeTrafico" runat="server"><asp:ListItem Value="I" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="E" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Label ID="lblSequenceTrafico" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Secuencia %>" /> <asp:TextBox ID="txtSecuenceTrafico" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="txtSecuenceTrafico" ValidationGroup="Trafico" Text="*" />
    <table><tr id="Tr33" runat="server"><td></td></tr></table>
    <asp:Label ID="lblPrefixTrafico" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Prefix %>" /> <asp:TextBox ID="txtPrefixTrafico" runat="server" />
    <asp:Label ID="lblInitialValueTrafico" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialValue %>" /> <asp:TextBox ID="txtInitialValueTrafico" runat="server" />
    <asp:Label ID="lblActiveTrafico" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActiveTrafico" runat="server" Checked="true" />
    <asp:Label ID="lblMessageTrafico" runat="server" />
    <asp:Label ID="lblErrorTrafico" runat="server" />
    <asp:CustomValidator ID="CustomValidator4" runat="server" Text="*" />
    <asp:Label ID="lblErrorApplyTrafico" runat="server" />
    <table><tr id="Tr34" runat="server"><td></td></tr></table>
    <asp:Button ID="btnApplyTrafico" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" ValidationGroup="Trafico" OnClick="btnApplyTrafico_OnClick" />
    <table><tr id="Tr35" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdTrafico" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnRowDataBound="grdTrafico_RowDataBound" OnRowCommand="grdTrafico_RowCommand" OnPageIndexChanging="grdTrafico_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Office %>"><ItemTemplate><asp:LinkButton ID="lkbSelectTrafico" runat="server" CommandName="SelectTrafico" CommandArgument='<%# Eval("IdTraficoNumberPattern") %>' Text='<%# Eval("OfficeTrafico") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="OperationType" HeaderText="<%$ Resources:SupplyTrack, OperationType %>" />
            <asp:BoundField DataField="Prefix" HeaderText="<%$ Resources:SupplyTrack, Prefix %>" />
            <asp:BoundField DataField="SequenceLength" HeaderText="<%$ Resources:SupplyTrack, SequenceLength %>" />
            <asp:BoundField DataField="InitialValue" HeaderText="<%$ Resources:SupplyTrack, InitialValue %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>"><ItemTemplate><asp:CheckBox ID="cbActiveTrafico" runat="server" Enabled="false" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Button ID="lkbDeleteTrafico" runat="server" CommandName="DeleteTrafico" CommandArgument='<%# Eval("IdTraficoNumberPattern") %>' Text="X" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
<script type="text/javascript">
function generalSettingsShow(id, show) { if (stControl(id)) stControl(id).style.display = show ? '' : 'none'; }
function OcultarOpcion2() { generalSettingsShow('trPedimentoNum', false); }
function OcultarOpcion3() { generalSettingsShow('trPedimentoRef', false); }
function OcultarOpcion4() { generalSettingsShow('tr2', false); }
function showMovementNoticePatternNumber() { generalSettingsShow('SequenceMovementNotice', true); stControl('txtMovementNotice').value = '1'; }
function showTraficoPatternNumber() { generalSettingsShow('FoliosDoc', true); }
function generalSettingsOffice(box, url, hidden) {
    $('#' + box).autocomplete({
        source: function (request, response) {
            $.ajax({ url: url, type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json', data: JSON.stringify({ value: request.term }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.NumeroUbicacion + ' / ' + item.Descripcion, value: item.NumeroUbicacion, id: item.IdUbicacion }; })); }
            });
        },
        select: function (event, ui) { $('#' + hidden).val(ui.item.id); }
    });
}
generalSettingsOffice('<%= txtOfficeLocationCO.ClientID %>', '<%= URLWSOfficeLocationCO %>', '<%= txtIdOfficeLocationCO.ClientID %>');
generalSettingsOffice('<%= txtOfficeTrafico.ClientID %>', '<%= URLWSOfficeLocation %>', '<%= hdnIdOfficeTrafico.ClientID %>');
</script>
</asp:Content>
