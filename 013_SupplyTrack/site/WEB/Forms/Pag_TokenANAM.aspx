<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TokenANAM" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<%-- Pag_TokenANAM (module 04): the ANAM token of a FIEL; asking for a new one calls Servicios/AVC.asmx GetTokenANAM
     (the page's GetToken address) with the FIEL's id, then shows the token stored. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpTokenaANAMTitle" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="UdpToken" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:HiddenField ID="hdnIdFiel" runat="server" />
    <table id="tblNumbersAVC" runat="server">
        <tr><td><asp:Label ID="lblFiel" Text="FIEL" runat="server" /></td><td><asp:DropDownList ID="ddlFIEL" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlFIEL_OnSelectedIndexChanged" /></td>
            <td><asp:Label ID="lblStatusToken" runat="server" /></td><td><asp:Label ID="lblStatusTokenInfo" runat="server" /></td></tr>
    </table>
    <table id="tblDates" runat="server">
        <tr><td><asp:Label ID="lblDateEmision" runat="server" /></td><td><asp:Label ID="lblDateEmisionInfo" runat="server" /></td>
            <td><asp:Label ID="lblDateValidity" runat="server" /></td><td><asp:Label ID="lblDateValidityinfo" runat="server" /></td></tr>
        <tr><td><asp:Label ID="lblToken" runat="server" /></td><td colspan="3"><asp:TextBox ID="txtToken" runat="server" TextMode="MultiLine" ReadOnly="true" /></td></tr>
    </table>
    <table id="Table3" runat="server"><tr><td>
        <asp:Button ID="btnGetToken" Text="<%$ Resources:SupplyTrack, GetToken %>" runat="server" OnClientClick="dlgConfirmGetToken.Open(); return false;" />
    </td></tr></table>
    </ContentTemplate></asp:UpdatePanel>
    <dramwind:Dialog ID="dlgConfirmGetToken" runat="server">
        <asp:Label ID="lblConfirmGetToken" runat="server" />
        <asp:Button ID="btnConfGetToken" Text="<%$ Resources:SupplyTrack, GetToken %>" runat="server" OnClientClick="return getTokenANAM();" />
        <asp:Button ID="btnConfAcceptGetToken" runat="server" OnClick="btnAcceptGetToken_Click" style="display:none" />
        <asp:Button ID="btnCancelGetToken" Text="<%$ Resources:SupplyTrack, CancelGetToken %>" runat="server" OnClientClick="dlgConfirmGetToken.Close(); return false;" />
    </dramwind:Dialog>
    <script type="text/javascript">
        function getTokenANAM() {
            var id = document.getElementById('<%= hdnIdFiel.ClientID %>').value;
            var xhr = new XMLHttpRequest();
            xhr.open('POST', '<%= GetToken %>', true);
            xhr.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            xhr.onreadystatechange = function () {
                if (xhr.readyState === 4) {
                    var r = JSON.parse(xhr.responseText || '{}').d || {};
                    if (r.Message) alert(r.Message);
                    document.getElementById('<%= btnConfAcceptGetToken.ClientID %>').click();
                }
            };
            xhr.send(JSON.stringify({ param: JSON.stringify([id]) }));
            return false;
        }
    </script>
</asp:Content>
