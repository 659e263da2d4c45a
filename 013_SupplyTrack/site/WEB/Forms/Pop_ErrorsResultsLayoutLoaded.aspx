<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Forms.Pop_ErrorsResultsLayoutLoaded" %>
<%-- Pop_ErrorsResultsLayoutLoaded (module 24, opened by Pag_AddReleaseOrderEvents with IdLoad): the rows of a release
     events file load (IdLoad) with the errors each has. --%>
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <table id="tableErrorsResultsReleaseEvents" runat="server" visible="false"><tr><td>
        <asp:HiddenField ID="idLoad" runat="server" />
        <asp:GridView ID="grdErrorsResultsReleaseEvents" runat="server" AutoGenerateColumns="false" AllowPaging="true"
            OnPageIndexChanging="grdErrorsResultsReleaseEvents_PageIndexChanging" OnRowDataBound="grdErrorsResultsReleaseEvents_RowDataBound">
            <Columns>
                <asp:BoundField DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" />
                <asp:TemplateField><ItemTemplate>
                    <asp:Label ID="lblIsValidDate" runat="server" Visible="false" Text='<%# Eval("IsValidDate") %>' />
                    <asp:Label ID="lblIsValidQuantity" runat="server" Visible="false" Text='<%# Eval("IsValidQuantity") %>' />
                    <asp:Label ID="lblIsValidAccumulated" runat="server" Visible="false" Text='<%# Eval("IsValidAccumulated") %>' />
                    <asp:Label ID="lblIsValidType" runat="server" Visible="false" Text='<%# Eval("IsValidType") %>' />
                    <asp:Label ID="lblIsValidTime" runat="server" Visible="false" Text='<%# Eval("IsValidTime") %>' />
                    <asp:Label ID="lblErrores" runat="server" />
                </ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </td></tr></table>
</form>
</body>
</html>
