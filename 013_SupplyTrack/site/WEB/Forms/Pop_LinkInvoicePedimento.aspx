<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_LinkInvoicePedimento" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_LinkInvoicePedimento (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lbl" runat="server" />
    <asp:Label ID="lblInvoice" runat="server" />
    <asp:Label ID="lblGALDARIONumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GALDARIONumber %>" /> <asp:TextBox ID="txtGALDARIONumber" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtGALDARIONumber" Text="*" />
    <asp:RegularExpressionValidator ID="revGALDARIONumber" runat="server" ControlToValidate="txtGALDARIONumber" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblPatentNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PatentNumber %>" /> <asp:DropDownList ID="ddlPatentNumber" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPatentNumber_SelectedIndexChanged" />
    <asp:CompareValidator ID="vldPatentNumber" runat="server" ControlToValidate="ddlPatentNumber" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblCustomCode" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsCode %>" /> <asp:DropDownList ID="ddlCustomCode" runat="server" />
    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtGALDARIONumber" Operator="DataTypeCheck" Type="String" Text="*" />
    <asp:Label ID="lblTransportID" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportId %>" /> <asp:TextBox ID="txtTransportID" runat="server" />
    <asp:RegularExpressionValidator ID="revTransportID" runat="server" ControlToValidate="txtTransportID" ValidationExpression=".*" Text="*" />
    <asp:Label ID="lblContainers" runat="server" />
    <asp:Button ID="btnContainers" Text="<%$ Resources:SupplyTrack, Containers %>" runat="server" CausesValidation="false" OnClick="btnContainer_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Seals %>" /> <asp:TextBox ID="txtSeals" runat="server" />
    <asp:Label ID="lblCarrier" runat="server" />
    <asp:HiddenField ID="hdnIdCarrier" runat="server" Value="-1" />
    <asp:Label ID="lblCarrierValue" runat="server" />
    <table><tr id="trRegimenAduana" runat="server"><td></td></tr></table>
    <asp:Label ID="lblRegimen" runat="server" />
    <asp:DropDownList ID="ddlRegimen" runat="server" />
    <asp:Label ID="lblAduana" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Aduana %>" /> <asp:TextBox ID="txtAduana" runat="server" />
    <table><tr id="trConsolidatedRemesa" runat="server"><td></td></tr></table>
    <asp:Label ID="lblConsolidated" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Consolidated %>" /> <asp:CheckBox ID="chkConsolidated" runat="server" AutoPostBack="true" OnCheckedChanged="CheckConsolidated_Clicked" />
    <asp:Label ID="lblNumRemesa" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumRemesa %>" /> <asp:TextBox ID="txtNumRemesa" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <asp:Button ID="btnNewlink" Text="<%$ Resources:SupplyTrack, NewLink %>" runat="server" OnClick="btnNewLink_OnClick" CausesValidation="false" />
    <asp:GridView ID="grdLinkedForms" runat="server" AutoGenerateColumns="false" DataKeyNames="IdFacturaXPrepedimento,IdPrepedimento">
        <Columns>
            <asp:BoundField DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, PedimentNumber %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, CustomsBroker %>" DataField="AAduanal" />
            <asp:BoundField DataField="Seals" HeaderText="<%$ Resources:SupplyTrack, Seals %>" />
            <asp:TemplateField><ItemTemplate>
                <asp:LinkButton ID="lkbSelect" runat="server" Text="&gt;" OnCommand="grdLinkedForms_SelectedIndexChanging" CausesValidation="false" CommandArgument='<%# Eval("IdFacturaXPrepedimento") %>' />
                <asp:LinkButton ID="lkbDelete" runat="server" Text="x" OnCommand="grdLinkedForms_RowDeleting" CausesValidation="false" CommandArgument='<%# Eval("IdFacturaXPrepedimento") %>' />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:HiddenField ID="hdnIdFacturaXPedimento" runat="server" Value="-1" />
    <asp:HiddenField ID="hdnIdPedimento" runat="server" Value="-1" />
    <dramwind:Dialog ID="dlgGALDARIOExists" runat="server">
    <asp:Button ID="btnCancelGALDARIOExists" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelGALDARIOExists_Click" />
    <asp:Button ID="btnAcceptGALDARIOExists" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnAcceptGALDARIOExists_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgOverride" runat="server">
    <asp:Button ID="btnCancelOverride" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelOverride_Click" />
    <asp:Button ID="btnAcceptOverride" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnAcceptOverride_Click" />
    </dramwind:Dialog>
    <dramwind:Dialog ID="dlgDelete" runat="server">
    <asp:Button ID="btnCancelDelete" Text="<%$ Resources:SupplyTrack, CancelDelete %>" runat="server" OnClick="btnCancelDelete_Click" />
    <asp:Button ID="btnAcceptDelete" Text="<%$ Resources:SupplyTrack, AcceptDelete %>" runat="server" OnClick="btnAcceptDelete_Click" />
    </dramwind:Dialog>
    <asp:UpdatePanel ID="UpdContainers" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgContainer" runat="server">
        <asp:GridView ID="grdContainers" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdContainer" OnRowDeleting="grdContainers_RowDeleting" OnRowCommand="grdContainers_RowCommand" OnPageIndexChanging="grdContainers_PageIndexChanging" OnRowEditing="grdContainers_RowEditing" OnRowCancelingEdit="grdContainers_RowCancelingEdit" OnRowUpdating="grdContainers_RowUpdating">
          <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Name %>">
              <ItemTemplate><asp:Label ID="lblddlContainers" runat="server" Text='<%# Eval("Nombre") %>' /></ItemTemplate>
              <EditItemTemplate><asp:DropDownList ID="ddlEquipmentTypeDlgE" runat="server" /></EditItemTemplate>
              <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentType %>" /> <asp:DropDownList ID="ddlEquipmentTypeDlg" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Container %>">
              <ItemTemplate><asp:Label ID="grdlblContainers" runat="server" Text='<%# Eval("container") %>' /></ItemTemplate>
              <EditItemTemplate><asp:TextBox ID="grdtxtContainersE" runat="server" /></EditItemTemplate>
              <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Containers %>" /> <asp:TextBox ID="grdtxtContainers" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
              <ItemTemplate><asp:Button ID="btnSeals" Text="<%$ Resources:SupplyTrack, Seals %>" runat="server" CausesValidation="false" CommandName="btnSealsOnRegister" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate>
              <FooterTemplate><asp:Button ID="btnSeals" Text="<%$ Resources:SupplyTrack, Seals %>" runat="server" CausesValidation="false" CommandName="btnSealsOnFotter" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
              <ItemTemplate><asp:Button ID="btnEditContainer" Text="<%$ Resources:SupplyTrack, EditContainer %>" runat="server" CausesValidation="false" CommandName="Edit" /><asp:Button ID="btnDeleteContainers" Text="<%$ Resources:SupplyTrack, DeleteContainers %>" runat="server" CausesValidation="false" CommandName="Delete" /></ItemTemplate>
              <EditItemTemplate><asp:Button ID="btnUpdateContainer" Text="<%$ Resources:SupplyTrack, UpdateContainer %>" runat="server" CausesValidation="false" CommandName="Update" /><asp:Button ID="btnCancelContainer" Text="<%$ Resources:SupplyTrack, CancelContainer %>" runat="server" CausesValidation="false" CommandName="Cancel" /></EditItemTemplate>
              <FooterTemplate><asp:Button ID="btnAddContainers" Text="<%$ Resources:SupplyTrack, AddContainers %>" runat="server" CausesValidation="false" OnClick="btnAddContainer_Click" /></FooterTemplate>
            </asp:TemplateField>
          </Columns>
        </asp:GridView>
        <span id="lblErrorTextCont"></span>
        <asp:Button ID="btnApplyContainer" Text="<%$ Resources:SupplyTrack, ApplyContainer %>" runat="server" CausesValidation="false" OnClick="btnApplyContainer_Click" />
    </dramwind:Dialog>
    <asp:HiddenField ID="hdnLstContainers" runat="server" />
    <asp:UpdatePanel ID="udpSeals" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgSeals" runat="server">
        <asp:GridView ID="grdSeals" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdSealXContainer" OnPageIndexChanging="grdSeals_PageIndexChanging" OnRowDeleting="grdSeals_RowDeleting">
          <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Seal %>">
              <ItemTemplate><asp:Label ID="grdlblSeal" runat="server" Text='<%# Eval("Seal") %>' /></ItemTemplate>
              <FooterTemplate><asp:TextBox ID="grdtxtSeal" runat="server" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
              <ItemTemplate><asp:Button ID="btnDeleteSeal" Text="<%$ Resources:SupplyTrack, DeleteSeal %>" runat="server" CausesValidation="false" CommandName="Delete" /></ItemTemplate>
              <FooterTemplate><asp:Button ID="btnAddSeal" Text="<%$ Resources:SupplyTrack, AddSeal %>" runat="server" CausesValidation="false" OnClick="btnAddSeal_Click" /></FooterTemplate>
            </asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Label ID="grdSealLabelContainer" runat="server" Visible="false" Text='<%# Eval("RegisterContainer") %>' /></ItemTemplate></asp:TemplateField>
          </Columns>
        </asp:GridView>
        <span id="lblErrorText"></span>
        <asp:Button ID="btnApplySeal" Text="<%$ Resources:SupplyTrack, ApplySeal %>" runat="server" CausesValidation="false" OnClick="btnApplySeal_Click" />
    </dramwind:Dialog>
    <asp:HiddenField ID="hdnRegistroContenedor" runat="server" />
    <asp:HiddenField ID="hdnIdContainer" runat="server" Value="-1" />
    <dramwind:Dialog ID="dlgCopyCDContainer" runat="server" />
    <asp:Button ID="btnAcceptCopyCDContainer" Text="<%$ Resources:SupplyTrack, Accept %>" runat="server" OnClick="btnAcceptCopyCDContainer_Click" />
    <asp:Button ID="btnCancelCopyCDContainer" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancelCopyCDContainer_Click" />
    <ajax:ModalPopupExtender ID="MP" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
function dlgErrorText(text) { document.getElementById('lblErrorText').innerHTML = text; }
function dlgErrorTextCont(text) { document.getElementById('lblErrorTextCont').innerHTML = text; }
</script>
</asp:Content>
