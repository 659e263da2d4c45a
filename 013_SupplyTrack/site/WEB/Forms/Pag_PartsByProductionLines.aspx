<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_PartsByProductionLines" %>
<%-- Pag_PartsByProductionLines (module 07): the parts made on each production line (ticked parts of the line picked). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblProductionLine" runat="server" />
    <asp:Label ID="lblparts" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProductionLine %>" /> <asp:TextBox ID="txtProductionLine" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Parts %>" /> <asp:TextBox ID="txtParts" runat="server" />
    <asp:Image ID="imgLoading" runat="server" />
    <asp:UpdatePanel ID="udpBoxes" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProductionLine %>" /> <asp:ListBox ID="lstProductionLine" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Parts %>" /> <asp:CheckBoxList ID="chkParts" runat="server" />
    <asp:Label ID="lblCount" runat="server" />
    <asp:Button ID="btnDownloadLayout" Text="<%$ Resources:SupplyTrack, DownloadLayout %>" runat="server" OnClick="btnDownloadLayout_OnClick" />
    <script type="text/javascript">
        // The calls the code-behind wires (LoadParts on each line, SavePart on each part's box) to its page methods.
        function pageMethod(name, param, done) {
            var x = new XMLHttpRequest();
            x.open('POST', location.pathname + '/' + name, true);
            x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            x.onload = function () { if (done) done(JSON.parse(x.responseText).d); };
            x.send(JSON.stringify({ param: JSON.stringify(param) }));
        }
        function selectedLine() { return parseInt(document.getElementById('<%= lstProductionLine.ClientID %>').value, 10); }
        function partBoxes() { return document.getElementById('<%= chkParts.ClientID %>').getElementsByTagName('input'); }
        function showCount() {
            pageMethod('PartCountWS', selectedLine(), function (n) {
                var l = document.getElementById('<%= lblCount.ClientID %>'); l.innerHTML = l.innerHTML.replace(/\d+/, n);
            });
        }
        function LoadParts() {
            if (isNaN(selectedLine())) return;
            pageMethod('LoadPartWS', selectedLine(), function (ids) {
                var b = partBoxes();
                for (var i = 0; i < b.length; i++) b[i].checked = !!ids && ids.indexOf(parseInt(b[i].value, 10)) >= 0;
                showCount();
            });
        }
        function SavePart(box) {
            var b = box.value == '-1' ? Array.prototype.slice.call(partBoxes(), 1) : [box];
            for (var i = 0; i < b.length; i++) {
                b[i].checked = box.checked;
                pageMethod(box.checked ? 'SavePartWS' : 'DeletePartWS', [selectedLine(), parseInt(b[i].value, 10)], showCount);
            }
        }
    </script>
</asp:Content>
