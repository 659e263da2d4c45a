<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_DocumentaryAudit" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pop_DocumentaryAudit (module 05): the documentary audit of a port entry (?DocumentType=POE) or a shipment
     (TRA) and its IdDocumentReference: the documents received, their names and the creation date. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentaryAudit %>" /></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" onclick="window.close();" />
    <asp:HiddenField ID="hdnIdAuditXDocumenType" runat="server" />
    <asp:HiddenField ID="hdnIdDocumentType" runat="server" />
    <asp:Label ID="lblDocumentType" runat="server" Text="<%$ Resources:SupplyTrack, DocumentType %>" /> <asp:DropDownList ID="ddlDocumentType" runat="server" />
    <asp:Label ID="lblDocumentNumber" runat="server" Text="<%$ Resources:SupplyTrack, DocumentNumber %>" />
    <asp:Label ID="lblDDocumentNumber" runat="server" />
    <asp:Label ID="lblCreationDate" runat="server" Text="<%$ Resources:SupplyTrack, CreationDate %>" />
    <asp:TextBox ID="txtFecha" runat="server" />
    <dramcale:Calendar ID="calCreatedDate" runat="server" DatePickerMode="true" TextBoxId="txtFecha" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeCreatedDate" runat="server" TargetControlID="txtFecha" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="mevETA" runat="server" ControlToValidate="txtFecha" ControlExtender="meeCreatedDate" Text="*" />
    <asp:Label ID="lblReceivedBy" runat="server" Text="<%$ Resources:SupplyTrack, ReceivedBy %>" />
    <asp:Label ID="lblDReceivedBy" runat="server" />
    <asp:Label ID="lblError" runat="server" />
    <asp:GridView ID="grdAudit" runat="server" AutoGenerateColumns="false" DataKeyNames="IdAttachmentType">
        <Columns>
            <asp:BoundField Visible="false" DataField="IdAttachmentType" />
            <asp:BoundField Visible="false" DataField="IdDocumentType" />
            <asp:BoundField DataField="DisplayName" HeaderText="<%$ Resources:SupplyTrack, DisplayName %>" />
            <asp:BoundField DataField="DocumentName" HeaderText="<%$ Resources:SupplyTrack, DocumentName %>" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:TextBox ID="txtDocumentName" runat="server" Visible="false" />
                    <asp:RequiredFieldValidator ID="rfvDocumentName" runat="server" ControlToValidate="txtDocumentName" Enabled="false" Text="*" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Received %>" /> <asp:CheckBox ID="chkReceived" runat="server" AutoPostBack="true" OnCheckedChanged="chkReceiced_CheckedChanged" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
<script type="text/javascript">
function cargar() { stRefreshOpener(); }
</script>
</asp:Content>
