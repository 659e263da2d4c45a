<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_CustomsFormCodes" %>
<%-- Pop_CustomsFormCodes (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="h1Title" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" onclick="window.close();" />
    <asp:GridView ID="grdCodes" runat="server" AutoGenerateColumns="false" DataKeyNames="IdCode" AllowPaging="true" OnPageIndexChanging="grdCodes_PageIndexChanging" OnSelectedIndexChanged="grdCodes_SelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundField DataField="CodeView" HeaderText="<%$ Resources:SupplyTrack, ClavePedimento %>" />
        </Columns>
    </asp:GridView>
    <input type="button" id="btnCancel" value="<%$ Resources:SupplyTrack, Cancel %>" runat="server" onclick="window.close();" />
<script type="text/javascript">
function ReturnValue(idCode) { window.returnValue = idCode; window.close(); }
</script>
</asp:Content>
