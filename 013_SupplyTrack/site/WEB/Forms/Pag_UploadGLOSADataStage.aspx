<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_UploadGLOSADataStage" %>
<%-- Pag_UploadGLOSADataStage (module 05): a GLOSA load. New: the reference is registered (page method insertLoad) and its
     files (NAME_501.txt, NAME_505.txt, ...) are posted to this page with the header IdFile; ?Done=1&IdFile= closes the
     load and shows its summary. Search: the loads whose reference holds the text typed. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" EnablePageMethods="true" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" CausesValidation="false" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" CausesValidation="false" />
    <asp:Label ID="lblErrorMessage" runat="server" />
    <table>
        <tr id="trBody" runat="server"><td>
            <asp:Label ID="lblReference" runat="server" />
            <input type="text" id="txtReference" runat="server" />
            <asp:Image ID="Image3" runat="server" />
            <asp:Label ID="LabelNota" runat="server" />
            <asp:Label ID="lblInvalidRFC" runat="server" Visible="false" Text="<%$ Resources:SupplyTrack, LoadGloasaDataStageFailedRFC %>" />
            <asp:Label ID="FechaCarga" runat="server" />
            <asp:Label ID="LabelFecha" runat="server" />
            <input type="file" id="fileGLOSA" multiple="multiple" />
            <input type="button" id="btnUpload" value="Upload" onclick="UploadGLOSA();" />
        </td></tr>
        <tr id="trSummary" runat="server" visible="false"><td>
            <asp:Label ID="lblReferenceComplete" runat="server" />
            <asp:TextBox ID="txtReferenceComplete" runat="server" ReadOnly="true" />
            <asp:Label ID="lblFilesLoaded" runat="server" />
            <asp:Label ID="lblProcess" runat="server" />
            <asp:HyperLink ID="hplDetail" runat="server" ImageUrl="~/WEB/Images/view_details.png" />
            <asp:Label ID="lblViewDetails" runat="server" />
            <asp:Label ID="lblViewAudit" runat="server" />
            <asp:HyperLink ID="hplAudit" runat="server" ImageUrl="~/WEB/Images/view_details.png" />
        </td></tr>
        <tr id="trSearch" runat="server" visible="false"><td>
            <asp:Label ID="lblReferenceSearch" runat="server" />
            <asp:TextBox ID="txtReferenceSearch" runat="server" />
            <asp:RequiredFieldValidator ID="rfvReferenceSearch" runat="server" ControlToValidate="txtReferenceSearch" ValidationGroup="Search" Text="*" />
            <asp:Button ID="btnSearchGLOSA" Text="<%$ Resources:SupplyTrack, SearchGlosa %>" runat="server" OnClick="btnSearchGLOSA_Click" ValidationGroup="Search" />
            <asp:Label ID="lblMessageSearch" runat="server" />
            <asp:GridView ID="grdResultSearch" runat="server" AutoGenerateColumns="false" AllowPaging="true"
                OnPageIndexChanging="grdResultSearch_PageIndexChanging" OnRowCommand="grdResultSearch_RowCommand">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, FileName %>"><ItemTemplate><asp:LinkButton ID="lnkLoadFile" runat="server" CommandName="LoadFile" CommandArgument='<%# Eval("IdFile") %>' Text='<%# Eval("FileName") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="LoadDate" HeaderText="<%$ Resources:SupplyTrack, LoadDate %>" />
                    <asp:BoundField DataField="Login" HeaderText="<%$ Resources:SupplyTrack, User %>" />
                </Columns>
            </asp:GridView>
        </td></tr>
    </table>
<script type="text/javascript">
// Upload: the load typed is registered (insertLoad, which answers its IdFile or why it is refused), then each file picked
// is posted to this page with the load's IdFile in the header and its name (NAME_501.txt, ...) in the field "name", one
// after another; then ?Done=1&IdFile= closes the load and shows its summary (or that the file's RFC is not the company's).
function UploadGLOSA() {
    var files = document.getElementById('fileGLOSA').files, name = stControl('txtReference').value.trim();
    if (name == '' || files.length == 0) return;
    var register = new XMLHttpRequest();
    register.open('POST', location.pathname + '/insertLoad', true);
    register.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
    register.onload = function () {
        var answer = JSON.parse(register.responseText);
        if (register.status != 200) { stControl('lblErrorMessage').innerHTML = answer.Message; return; }
        var idFile = answer.d, i = 0;
        var next = function () {
            if (i == files.length) {
                // the load's IdFile in the header once more (a file refused for its RFC is notified with it), then Done
                var done = new XMLHttpRequest();
                done.open('GET', location.pathname, true);
                done.setRequestHeader('IdFile', idFile);
                done.onload = function () { location.href = location.pathname + '?Done=1&IdFile=' + idFile; };
                done.send();
                return;
            }
            var form = new FormData(), post = new XMLHttpRequest();
            form.append('name', files[i].name);
            form.append('chunk', '0');
            form.append('file', files[i]);
            post.open('POST', location.pathname, true);
            post.setRequestHeader('IdFile', idFile);
            post.onload = function () { i++; next(); };
            post.send(form);
        };
        next();
    };
    register.send(JSON.stringify({ FileName: name }));
}
</script>
</asp:Content>
