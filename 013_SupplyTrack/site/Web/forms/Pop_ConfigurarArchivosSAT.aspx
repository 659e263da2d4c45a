<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_FIELXUsuario" %>
<%@ Register TagPrefix="dtwin" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pop_ConfigurarArchivosSAT: the SAT settings button of the customs broker assignment (Pag_AsignarAgenteAduanal,
     ?PopUp=Pop) opens the SAT files of the signed-in user, the job of Pag_FIELXUsuario, whose class this markup binds: the
     user's FIELs (RFC, name, key and certificate files, their passwords) and the RFCs each consults (right 1765), in the
     popup master. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdfIdFIEL" runat="server" />
    <asp:HiddenField ID="hdfPassword" runat="server" />
    <asp:HiddenField ID="hdfPasswordCeic" runat="server" />
    <input type="hidden" id="hdnCleared" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_OnClick" CausesValidation="false" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_OnClick" CausesValidation="false" />
    <table>
        <tr><td><asp:Label ID="lblRFC" Text="RFC" runat="server" AssociatedControlID="txtRFC" /></td>
            <td><asp:TextBox ID="txtRFC" runat="server" /><asp:RequiredFieldValidator ID="rfvRFC" runat="server" ControlToValidate="txtRFC" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblName" Text="<%$ Resources:SupplyTrack, Name %>" runat="server" AssociatedControlID="txtName" /></td>
            <td><asp:TextBox ID="txtName" runat="server" /><asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblPrivateKey" Text="<%$ Resources:SupplyTrack, KeyFile %>" runat="server" /></td>
            <td><asp:FileUpload ID="UploadKeyFile" runat="server" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="UploadKeyFile" ValidationExpression="^.+\.(key|KEY)$" Text="*" />
                <asp:RequiredFieldValidator ID="rfvKeyFile" runat="server" ControlToValidate="UploadKeyFile" Text="*" />
                <asp:Label ID="lblKeyFile" runat="server" /><asp:Label ID="lblVKeyFile" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblCertificate" Text="<%$ Resources:SupplyTrack, CertificateFile %>" runat="server" /></td>
            <td><asp:FileUpload ID="UploadCertificateFile" runat="server" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="UploadCertificateFile" ValidationExpression="^.+\.(cer|CER)$" Text="*" />
                <asp:RequiredFieldValidator ID="rfvCertificateFile" runat="server" ControlToValidate="UploadCertificateFile" Text="*" />
                <asp:Label ID="lblCertificateFile" runat="server" /><asp:Label ID="lblVCertificateFile" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblPasswordFIEL" Text="<%$ Resources:SupplyTrack, FIELPassword %>" runat="server" AssociatedControlID="txtPasswordFIEL" /></td>
            <td><asp:TextBox ID="txtPasswordFIEL" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="rfvPasswordFIEL" runat="server" ControlToValidate="txtPasswordFIEL" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblPasswordWS" Text="<%$ Resources:SupplyTrack, WebServicePassword %>" runat="server" AssociatedControlID="txtPasswordWS" /></td>
            <td><asp:TextBox ID="txtPasswordWS" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="rfvPasswordWS" runat="server" ControlToValidate="txtPasswordWS" Text="*" /></td></tr>
        <tr><td><asp:Label ID="lblActive" Text="<%$ Resources:SupplyTrack, Active %>" runat="server" AssociatedControlID="chkActive" /></td><td><asp:CheckBox ID="chkActive" runat="server" Checked="true" /></td></tr>
        <tr><td><asp:Label ID="lblRFCsConsulta" runat="server" /></td>
            <td><asp:UpdatePanel ID="udpRFCsConsulta" runat="server"><ContentTemplate>
                <asp:Button ID="btnRFCsConsulta" Text="<%$ Resources:SupplyTrack, RFCsConsulta %>" runat="server" CausesValidation="false" OnClientClick="dlgRFCs.Open(); return false;" />
            </ContentTemplate></asp:UpdatePanel></td></tr>
    </table>
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_OnClick" />
    <table><tr id="Tr1" runat="server"><td>
        <asp:GridView ID="grdResult" runat="server" AutoGenerateColumns="false" DataKeyNames="IdFIELXUser"
            OnSelectedIndexChanged="grdResult_SelectedIndexChanged" OnRowDeleting="grdResult_OnRowDeleting">
            <Columns>
                <asp:CommandField ShowSelectButton="true" CausesValidation="false" SelectText="<%$ Resources:SupplyTrack, Select %>" />
                <asp:BoundField DataField="RFC" HeaderText="<%$ Resources:SupplyTrack, RFC %>" />
                <asp:BoundField DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, KeyFile %>" DataField="KeyFileName" />
                <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, CertificateFileHeader %>" DataField="CertificateFileName" />
                <asp:CheckBoxField DataField="Active" HeaderText="<%$ Resources:SupplyTrack, Active %>" />
                <asp:CommandField ShowDeleteButton="true" DeleteText="<%$ Resources:SupplyTrack, Delete %>" />
            </Columns>
        </asp:GridView>
    </td></tr></table>
    <dtwin:Dialog ID="dlgRFCs" runat="server" VisibleOnLoad="false">
        <asp:UpdatePanel ID="UpdatePanelRFCs" runat="server"><ContentTemplate>
            <asp:GridView ID="grddlgRFC" runat="server" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="IdFIELXUserRFCConsult"
                OnRowCommand="grddlgRFC_RowCommand" OnRowDeleting="grddlgRFC_OnRowDeleting" OnRowDataBound="grddlgRFC_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, RFC %>">
                        <ItemTemplate><%# Eval("RFC") %></ItemTemplate>
                        <FooterTemplate><asp:TextBox ID="txtdlggrdRFC" runat="server" /></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Name %>">
                        <ItemTemplate><%# Eval("Nombre") %></ItemTemplate>
                        <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Name %>" /> <asp:TextBox ID="txtdlggrdNombre" runat="server" /></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FigureType %>" /> <asp:DropDownList ID="ddldlgRFCsTipoFigura" runat="server" /></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate><asp:Button ID="btnDeleteRFCConsulta" runat="server" CommandName="Delete" CausesValidation="false" Text="&#10007;" /></ItemTemplate>
                        <FooterTemplate><asp:Button ID="btnEditRFCConsulta" runat="server" CommandName="AddRFC" CausesValidation="false" Text="&#10003;" />
                            <asp:Button ID="btnCancelRFCConsulta" runat="server" CausesValidation="false" Text="&#8617;" OnClientClick="return stRFCAddRow(this, false);" />
                            <asp:Button ID="btnAddRFCConsulta" runat="server" CausesValidation="false" Text="+" OnClientClick="return stRFCAddRow(this, true);" /></FooterTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate></asp:UpdatePanel>
    </dtwin:Dialog>
<script type="text/javascript">
// The RFCs dialog's add row, whose boxes and save and cancel buttons the page's code hides: "+" shows them, cancel hides them again.
function stRFCAddRow(button, show) {
    var row = button.parentNode.parentNode, boxes = row.querySelectorAll('input[type="text"], select');
    for (var i = 0; i < boxes.length; i++) boxes[i].style.visibility = show ? 'visible' : 'hidden';
    row.querySelector('[id*="btnEditRFCConsulta"]').style.display = row.querySelector('[id*="btnCancelRFCConsulta"]').style.display = show ? 'inline' : 'none';
    row.querySelector('[id*="btnAddRFCConsulta"]').style.display = show ? 'none' : 'inline';
    return false;
}
</script>
</asp:Content>
