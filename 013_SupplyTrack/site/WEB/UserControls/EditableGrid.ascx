<%-- The editable grid (SupplyTrack.WEB.UserControls.EditableGrid): the VGrid's visible columns, a text box per editable cell
     named by CellClientID (read back in OnLoad), PageSize rows a page (currentPage) --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.EditableGrid" %>
<input type="hidden" id="currentPage" runat="server" />
<% if (Grid != null) { %>
<table class="grid" style="width:<%= Width %>">
    <tr><% for (int c = 0; c < Grid.ColumnsCount; c++) { if (Grid.Columns[c].Hidden) continue; %><th><%: Grid.Columns[c].Name %></th><% } %></tr>
    <% for (int r = 0; r < Grid.RowsCount; r++) { %>
    <tr style="<%= GetDataRowStyle(r) %>">
        <% for (int c = 0; c < Grid.ColumnsCount; c++) { if (Grid.Columns[c].Hidden) continue; %>
        <td style="<%= GetCellStyle(c, r) %>"><% if (Grid.IsEditableCell(c, r) ?? Grid.Columns[c].Editable) { %><input type="text" name="<%= CellClientID(c, r) %>" value="<%: Grid.GetCellText(c, r) %>" style="<%= GetInputTextStyle(c, r) %>" class="<%= GetInputTextClass(c, r) %>" /><% } else { %><%= Grid.GetCellHtml(c, r, true) %><% } %></td>
        <% } %>
    </tr>
    <% } %>
</table>
<% if (PageCount > 1) { for (int p = 0; p < PageCount; p++) { %><a href="#" onclick="document.getElementById('<%= currentPage.ClientID %>').value='<%= p %>';document.forms[0].submit();return false;"><%= p + 1 %></a> <% } %>
<input type="submit" id="btnDisablePaging" value="<%$ Resources:SupplyTrack, DisablePaging %>" runat="server" CausesValidation="false" onserverclick="disablePaging_Click" />
<% } } %>
